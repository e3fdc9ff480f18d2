/*
 * Drives automatic projector scheduling from a one-second Windows Forms timer. StartAction records
 * the current time in CheckDate, gives each projector its schedule for that date, starts the timer
 * and asks each projector for its state. Every tick then refreshes CheckDate, reassigns schedules
 * when the calendar date has moved, and hands the time to each projector's TimerAction. CheckDate
 * is the shared clock passed into all the per-projector schedule calls. CProjectorData picks the
 * day's pattern name (a matching special date, else the weekday slot, or the manual choice),
 * resolves it through CAction.GetSchedulePattern, and tracks the next step still due today.
 */
using DllProjectorCont;
using DllShare;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CAction : IDisposable
    {
        /// <summary>
        /// Projectors driven by every tick and schedule call; each is handed this CAction so it can
        /// resolve pattern names.
        /// </summary>
        internal List<CProjector> ProjectorList = new List<CProjector>();

        /// <summary>
        /// Pattern pool searched by name in GetSchedulePattern; if two patterns share a name, the
        /// first in list order wins.
        /// </summary>
        internal List<CSchedulePattern> SchedulePatternList = new List<CSchedulePattern>();

        private readonly Timer T_Main1S;

        /// <summary>
        /// Time of the latest start or tick; compared with the previous value to detect a date
        /// change, and passed as the current time to every projector call.
        /// </summary>
        private DateTime CheckDate;

        public CAction()
        {
            T_Main1S = new Timer();
            T_Main1S.Tick += Main1S_Tick;
        }
        public void Dispose()
        {
            Dispose(true);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (T_Main1S != null)
            {
                T_Main1S.Dispose();
                GC.SuppressFinalize(this);
            }
        }

        internal void StartAction()
        {
            // CheckDate must be set before SetTodaySchedule, which reads it; otherwise schedules
            // would be chosen for DateTime's default date.
            CheckDate = DateTime.Now;

            SetTodaySchedule();

            CFunction.TimerReStart(T_Main1S, 1000);

            foreach (CProjector PJ in ProjectorList)
            {
                PJ.ReqInfo();
            }
        }

        private void Main1S_Tick(object sender, EventArgs e)
        {
            // Only the date part is compared, so a tick at 00:00:00.4 after one at 23:59:59.4
            // reloads every projector's schedule, while ticks within the same day do not.
            DateTime LastCheckDate = CheckDate;
            CheckDate = DateTime.Now;

            if (LastCheckDate.Date != CheckDate.Date)
            {
                SetTodaySchedule();
            }

            foreach (CProjector PJ in ProjectorList)
            {
                PJ.TimerAction(CheckDate);
            }
        }

        /// <summary>
        /// 全プロジェクタの当日のスケジュールを設定。開始時と日付が変わった時に発動
        /// </summary>
        internal void SetTodaySchedule()
        {
            foreach (CProjector PJ in ProjectorList)
            {
                PJ.SetTodaySchedule(this, CheckDate);
            }
        }
        /// <summary>
        /// 指定したプロジェクタの当日のスケジュールを設定
        /// </summary>
        /// <param name="PJ"></param>
        internal void SetTodaySchedule(CProjector PJ)
        {
            PJ.SetTodaySchedule(this, CheckDate);
        }
        internal void SetManualSchedule(CProjector PJ, CSchedulePattern SP)
        {
            PJ.SetManualSchedule(this, CheckDate, SP);
        }
        internal CSchedulePattern GetSchedulePattern(string ScheduleName)
        {
            CSchedulePattern SchedulePattern = SchedulePatternList.Find(x => x.Name == ScheduleName);
            return SchedulePattern;// nullの場合があることは、意図としてあり。呼び出し先で確認
        }

        /// <summary>
        /// Each projector compares SP with its current pattern and only the one running SP
        /// recomputes its next step, so a changed step list takes effect at once.
        /// </summary>
        internal void SchedulePatternChange(CSchedulePattern SP)
        {
            foreach (CProjector PJ in ProjectorList)
            {
                PJ.SchedulePatternChange(CheckDate, SP);
            }
        }
    }

    /// <summary>
    /// Per-projector schedule state on top of CProjectorBaseData: weekday and special-date
    /// assignments, the manual choice, today's resolved pattern and the next step due.
    /// </summary>
    public class CProjectorData : CProjectorBaseData
    {
        public CSchedulePattern ManualSchedule = null; // 手動で操作したスケジュールを記憶

        public bool SpecialScheduleSelect = false; // 自動選択時、特定日のスケジュールが選ばれたかを保存
        internal string GetTodayScheduleName()
        {
            if (TodaySchedule == null)
            {
                return "";
            }
            else
            {
                return TodaySchedule.Name;
            }
        }
        /// <summary>
        /// Clearing NextSchedule and NoNextSchedule first makes TimerAction search today's pattern
        /// afresh on its next call.
        /// </summary>
        internal void SetTodaySchedule(CAction Action, DateTime NowDate)
        {
            NextSchedule = null;
            NoNextSchedule = false;

            string Name = null;

            if (AutoScheduleSelect)
            {
                CSpecialScheduleData SSD = SpecialScheduleDataList.GetScheduleData(NowDate);
                if (SSD != null)
                {
                    // A special-date entry applies if it repeats yearly or its year equals
                    // today's; an entry dated in another year without EveryYear is ignored and the
                    // weekday slot is used.
                    if ((SSD.EveryYear) || (SSD.Time.Year == NowDate.Year))
                    {
                        Name = SSD.ScheduleName;
                        SpecialScheduleSelect = true;
                    }
                }

                // Also taken when the special entry names no schedule. DayOfWeek runs from Sunday
                // = 0 to Saturday = 6, matching WeekSchedule's order, so a Wednesday reads slot 3.
                if (string.IsNullOrEmpty(Name))
                {
                    Name = WeekSchedule[(int)NowDate.DayOfWeek];
                    SpecialScheduleSelect = false;
                }
            }
            else
            {
                // In manual mode weekdays and special dates are ignored; with no manual choice
                // Name stays null for the lookup.
                if (ManualSchedule != null)
                {
                    Name = ManualSchedule.Name;
                }
            }

            TodaySchedule = Action.GetSchedulePattern(Name); // nullの場合があることは、意図としてあり。呼び出し先で確認
        }
        internal void SetManualSchedule(CAction Action, DateTime NowDate, CSchedulePattern SP)
        {
            // The pattern is looked up again by name, so ManualSchedule holds the entry from
            // SchedulePatternList rather than the passed object.
            ManualSchedule = Action.GetSchedulePattern(SP.Name);
            SetTodaySchedule(Action, NowDate);
        }
        internal void SchedulePatternChange(DateTime NowDate, CSchedulePattern SP)
        {
            if (TodaySchedule == SP)
            {
                SetNextSchedule(NowDate);
            }
        }

        internal string GetTodayScheduleTypeName()
        {
            if (AutoScheduleSelect)
            {
                if (SpecialScheduleSelect)
                {
                    return "特定";
                }
                else
                {
                    return "曜日";
                }
            }
            else
            {
                return "手動";
            }
        }
        /// <summary>
        /// Returns true once the time of day reaches the pending step, for example NextSchedule at
        /// 09:00 and NowTime 09:00:01. It does not advance NextSchedule itself, and when no step is
        /// chosen yet the call only picks one and returns false.
        /// </summary>
        internal bool TimerAction(DateTime NowTime)
        {
            if (TodaySchedule != null)
            {
                if (!NoNextSchedule)
                {
                    if (NextSchedule == null)
                    {
                        SetNextSchedule(NowTime);
                    }
                    else
                    {
                        if (NextSchedule.Time.TimeOfDay <= NowTime.TimeOfDay)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        private void SetNextSchedule(DateTime NowTime)
        {
            // Takes the first entry in list order whose time of day is strictly later than now, so
            // a step at exactly the current time is not chosen.
            CScheduleData SD = TodaySchedule.List.Find(x => x.Time.TimeOfDay > NowTime.TimeOfDay);
            if (SD != null)
            {
                NextSchedule = SD;
                NoNextSchedule = false;
            }
            else
            {
                // Once no step is left, the schedule stays idle until SetTodaySchedule clears this
                // flag, at startup or at the next date change, or an edit of the pattern adds a later
                // step.
                NoNextSchedule = true;
            }
        }
        /// <summary>
        /// Maps 0 to 6 onto Sunday through Saturday, the same order as WeekSchedule; any other
        /// value gives an empty string.
        /// </summary>
        internal static string GetDayOfWeekString(int n)
        {
            switch (n)
            {
                case 0: return "日";
                case 1: return "月";
                case 2: return "火";
                case 3: return "水";
                case 4: return "木";
                case 5: return "金";
                case 6: return "土";
            }
            return "";
        }

        public string[] WeekSchedule = new string[7]; // 日月火水木金土の順
        public CSpecialScheduleDataList SpecialScheduleDataList = new CSpecialScheduleDataList();
        public bool AutoScheduleSelect = true;

        /// <summary>
        /// Resolved pattern for today; null when the name was empty or not found, in which case
        /// TimerAction does nothing.
        /// </summary>
        public CSchedulePattern TodaySchedule = null;

        internal CScheduleData NextSchedule = null;
        internal bool NoNextSchedule = false;
    }
}
