/*
 * Checks, with no window, how a projector picks today's pattern and when its timer fires a step.
 * The first test moves one projector's data through weekday, special-date and manual selection.
 * The second advances the clock through a pattern's step times and expects TimerAction to return
 * true once for each step that falls due.
 */
using System;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>当日のスケジュールの選択と、時刻による実行</summary>
    public class ScheduleRuleTests
    {
        /// <summary>
        /// Index 1 of WeekSchedule is the weekday slot this date selects, and 9:00 falls between
        /// the 8:00 and 10:00 steps of the timer test.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2026, 12, 14, 9, 0, 0);   // 月曜日

        /// <summary>
        /// Builds a named pattern with one step at each given hour. Only the time of day of a step
        /// is compared.
        /// </summary>
        private static CSchedulePattern Pattern(string Name, params int[] Hours)
        {
            var SP = new CSchedulePattern() { Name = Name };
            foreach (int H in Hours) SP.AddData(new CScheduleData() { Time = new DateTime(2000, 1, 1, H, 0, 0) });
            return SP;
        }

        [Fact]
        public void SetTodaySchedule_WeekdaySpecialDateManual()
        {
            var Action = new CAction();
            Action.SchedulePatternList.AddRange(new[] { Pattern("平日"), Pattern("休日"), Pattern("行事") });
            var PD = new CProjectorData();
            PD.WeekSchedule[1] = "平日";

            PD.SetTodaySchedule(Action, Today);
            Assert.Equal("平日 曜日", PD.GetTodayScheduleName() + " " + PD.GetTodayScheduleTypeName());

            // 別の年の１回限りの特定日は使わない。毎年の特定日は使う
            PD.SpecialScheduleDataList.Add(new CSpecialScheduleData() { Time = Today.AddYears(-1), ScheduleName = "休日" }, false);
            PD.SetTodaySchedule(Action, Today);
            Assert.Equal("平日", PD.GetTodayScheduleName());
            // An every-year entry from the year before does match today, so it overrides the
            // weekday pattern and reports the special-date type.
            PD.SpecialScheduleDataList.Add(new CSpecialScheduleData() { Time = Today.AddYears(-1), EveryYear = true, ScheduleName = "行事" }, false);
            PD.SetTodaySchedule(Action, Today);
            Assert.Equal("行事 特定", PD.GetTodayScheduleName() + " " + PD.GetTodayScheduleTypeName());

            // With automatic selection off, SetTodaySchedule leaves no pattern. Only
            // SetManualSchedule sets one, and that pattern reports the manual type.
            PD.AutoScheduleSelect = false;
            PD.SetTodaySchedule(Action, Today);
            Assert.Null(PD.TodaySchedule);
            PD.SetManualSchedule(Action, Today, Action.SchedulePatternList[1]);
            Assert.Equal("休日 手動", PD.GetTodayScheduleName() + " " + PD.GetTodayScheduleTypeName());
        }

        [Fact]
        public void TimerAction_RunsEachStepOnceAtItsTime()
        {
            var Action = new CAction();
            Action.SchedulePatternList.Add(Pattern("平日", 8, 10, 17));
            var PD = new CProjectorData();
            PD.WeekSchedule[1] = "平日";
            PD.SetTodaySchedule(Action, Today);

            // At 9:00 the 8:00 step is already past, so it is skipped rather than fired late.
            Assert.False(PD.TimerAction(Today));                 // 次のステップ (10:00) を探すだけ
            Assert.Equal(10, PD.NextSchedule.Time.Hour);
            // 9:59 is still before the 10:00 step; one hour after 9:00 is exactly 10:00, which is
            // due.
            Assert.False(PD.TimerAction(Today.AddMinutes(59)));
            Assert.True(PD.TimerAction(Today.AddHours(1)));
            PD.NextSchedule = null;                               // 送信後 (CProjector.TimerAction)
            Assert.False(PD.TimerAction(Today.AddHours(8)));     // 17:00 は過ぎたので終了
            Assert.True(PD.NoNextSchedule);

            // 最後のステップの後でパターンに後のステップ (18:00) を追加すると、それも実行する
            Action.SchedulePatternList[0].AddData(new CScheduleData() { Time = new DateTime(2000, 1, 1, 18, 0, 0) });
            // Given the current time of 17:00, SchedulePatternChange lets a projector that had run
            // out of steps pick up the new 18:00 step, which fires at 9 hours after 9:00.
            PD.SchedulePatternChange(Today.AddHours(8), Action.SchedulePatternList[0]);
            Assert.True(PD.TimerAction(Today.AddHours(9)));
        }
    }
}
