/*
 * Holds the schedule data types and a dialog for choosing how one projector selects its pattern.
 * Special-date entries match either an exact date or, when EveryYear is set, the same month and
 * day in any year, and lookup prefers the exact-date entry. A pattern keeps its timed entries
 * sorted by time of day and rejects duplicate times. The dialog reads Action.SchedulePatternList
 * and PJ.PD, and commits the chosen mode and pattern through Action only when OK is pressed with a
 * valid choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CSpecialScheduleDataList
    {
        public List<CSpecialScheduleData> List = new List<CSpecialScheduleData>();
        /// <summary>
        /// A duplicate is an entry with the same month, day and EveryYear flag, whatever its year,
        /// so one-off entries on the same day of different years collide. With UpDateCheck true and
        /// a duplicate found, the user is asked: Yes copies the new values into the existing entry
        /// without adding SSD, and No returns false. With UpDateCheck false, a duplicate is simply
        /// appended.
        /// </summary>
        internal bool Add(CSpecialScheduleData SSD, bool UpDateCheck)
        {
            CSpecialScheduleData Data = List.Find(x => x.Time.Month == SSD.Time.Month && x.Time.Day == SSD.Time.Day && x.EveryYear == SSD.EveryYear);
            if ((Data != null) && UpDateCheck)
            {
                if (MessageBox.Show("同じ日付の設定が存在します。上書きしますか？", "上書き確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Data.Copy(SSD);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                List.Add(SSD);
            }
            return true;
        }

        internal CSpecialScheduleData GetScheduleData(DateTime Date)
        {
            // One-off entries are checked first, by full calendar date, so a one-off entry wins
            // over a yearly entry on the same day.
            CSpecialScheduleData Data = List.Find(x => x.Time.Date == Date.Date && x.EveryYear == false);
            if (Data != null)
            {
                return Data;
            }
            else
            {
                // The yearly fallback ignores the stored year; when neither search matches, the
                // result is null.
                Data = List.Find(x => x.Time.Month == Date.Month && x.Time.Day == Date.Day && x.EveryYear == true);
                if (Data != null)
                {
                    return Data;
                }
            }
            return null;
        }
    }

    public class CSchedulePattern
    {
        public string Name;
        public List<CScheduleData> List = new List<CScheduleData>();
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Scans from the end backwards and inserts after the first entry with an earlier time of
        /// day, keeping ascending order while ignoring the date part. For example, with 8:00, 12:00
        /// and 18:00, adding 10:00 passes 18:00 and 12:00, finds 8:00 at index 0 and inserts at
        /// index 1. An equal time shows a message and drops the new entry. An empty list, or no
        /// earlier entry, puts the new entry at the front.
        /// </summary>
        internal void AddData(CScheduleData SD)
        {
            if (List.Count > 0)
            {
                for (int i = List.Count - 1; i >= 0; i--)
                {
                    if (List[i].Time.TimeOfDay == SD.Time.TimeOfDay)
                    {
                        MessageBox.Show("時間が重複しています。追加出来ません。");
                        return;
                    }
                    if (List[i].Time.TimeOfDay < SD.Time.TimeOfDay)
                    {
                        List.Insert(i + 1, SD);
                        return;
                    }
                }
            }
            List.Insert(0, SD);
        }
    }
    public class CScheduleSel : Form
    {
        private readonly CAction Action;
        private readonly CProjector PJ;

        private Label label3;
        private ComboBox CB_Schedule;
        private Button B_OK;
        private RadioButton RB_Auto;
        private RadioButton RB_EveryDay;
        private Button B_Cancel;
        private Button B_追加;
        private Button B_SpecialSchedule;
        private System.ComponentModel.IContainer components = null;
        private Button B_週間スケジュール変更;
        public CScheduleSel(CAction _Action, CProjector _Projector)
        {
            InitializeComponent();
            Action = _Action;
            PJ = _Projector;
        }

        /// <summary>
        /// Checking a radio button here raises its CheckedChanged handler, which sets whether the
        /// combo box and add button are enabled to match the current mode.
        /// </summary>
        private void CScheduleSel_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + " : " + PJ.ToString();
            ScheduleItemSet(PJ.PD.TodaySchedule);
            if (PJ.PD.AutoScheduleSelect)
            {
                RB_Auto.Checked = true;
            }
            else
            {
                RB_EveryDay.Checked = true;
            }
        }

        private void ScheduleItemSet(CSchedulePattern SelectItem)
        {
            CB_Schedule.Items.Clear();
            foreach (CSchedulePattern SP in Action.SchedulePatternList)
            {
                CB_Schedule.Items.Add(SP);
            }
            if (SelectItem != null)
            {
                CB_Schedule.SelectedItem = SelectItem;
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // With neither an automatic choice nor a selected manual pattern, only a message is
            // shown; DialogResult stays unset, so the dialog remains open.
            if (RB_Auto.Checked)
            {
                PJ.PD.AutoScheduleSelect = true;
                Action.SetTodaySchedule(PJ);
                DialogResult = DialogResult.OK;
            }
            else if ((RB_EveryDay.Checked) && (CB_Schedule.SelectedItem != null))
            {
                PJ.PD.AutoScheduleSelect = false;
                Action.SetManualSchedule(PJ, (CSchedulePattern)CB_Schedule.SelectedItem);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("スケジュールが選択されていません。");
            }
        }

        /// <summary>
        /// Each handler reacts only when its own button becomes checked, so the two handlers
        /// together set the enabled state in both directions.
        /// </summary>
        private void RB_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_Auto.Checked)
            {
                CB_Schedule.Enabled = B_追加.Enabled = false;
            }
        }

        private void RB_EveryDay_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_EveryDay.Checked)
            {
                CB_Schedule.Enabled = B_追加.Enabled = true;
            }
        }

        /// <summary>
        /// The child dialog's result is not used here.
        /// </summary>
        private void B_SpecialSchedule_Click(object sender, EventArgs e)
        {
            using (CSpecialScheduleList Dlg = new CSpecialScheduleList(Action, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    //  特に何もない
                }
            }
        }

        /// <summary>
        /// The new pattern joins the shared list as soon as its editor returns OK, even if this
        /// dialog is later cancelled.
        /// </summary>
        private void B_追加_Click(object sender, EventArgs e)
        {
            CSchedulePattern SchedulePattern = new CSchedulePattern();
            using (CSchedulePatternSet Dlg = new CSchedulePatternSet(Action, SchedulePattern))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SchedulePatternList.Add(SchedulePattern);
                    ScheduleItemSet(SchedulePattern);
                }
            }
        }

        private void B_週間スケジュール変更_Click(object sender, EventArgs e)
        {
            using (CScheduleByWeekSet Dlg = new CScheduleByWeekSet(Action, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.CB_Schedule = new System.Windows.Forms.ComboBox();
            this.B_OK = new System.Windows.Forms.Button();
            this.RB_Auto = new System.Windows.Forms.RadioButton();
            this.RB_EveryDay = new System.Windows.Forms.RadioButton();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.B_追加 = new System.Windows.Forms.Button();
            this.B_SpecialSchedule = new System.Windows.Forms.Button();
            this.B_週間スケジュール変更 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "パターン";
            // 
            // CB_Schedule
            // 
            this.CB_Schedule.FormattingEnabled = true;
            this.CB_Schedule.Location = new System.Drawing.Point(95, 94);
            this.CB_Schedule.Name = "CB_Schedule";
            this.CB_Schedule.Size = new System.Drawing.Size(174, 20);
            this.CB_Schedule.TabIndex = 6;
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(233, 9);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 7;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // RB_Auto
            // 
            this.RB_Auto.AutoSize = true;
            this.RB_Auto.Location = new System.Drawing.Point(12, 12);
            this.RB_Auto.Name = "RB_Auto";
            this.RB_Auto.Size = new System.Drawing.Size(71, 16);
            this.RB_Auto.TabIndex = 8;
            this.RB_Auto.TabStop = true;
            this.RB_Auto.Text = "自動選択";
            this.RB_Auto.UseVisualStyleBackColor = true;
            this.RB_Auto.CheckedChanged += new System.EventHandler(this.RB_Auto_CheckedChanged);
            // 
            // RB_EveryDay
            // 
            this.RB_EveryDay.AutoSize = true;
            this.RB_EveryDay.Location = new System.Drawing.Point(12, 72);
            this.RB_EveryDay.Name = "RB_EveryDay";
            this.RB_EveryDay.Size = new System.Drawing.Size(193, 16);
            this.RB_EveryDay.TabIndex = 10;
            this.RB_EveryDay.TabStop = true;
            this.RB_EveryDay.Text = "手動選択　（明日以降も同じ設定）";
            this.RB_EveryDay.UseVisualStyleBackColor = true;
            this.RB_EveryDay.CheckedChanged += new System.EventHandler(this.RB_EveryDay_CheckedChanged);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(233, 38);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 11;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(227, 120);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(42, 23);
            this.B_追加.TabIndex = 12;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // B_SpecialSchedule
            // 
            this.B_SpecialSchedule.Location = new System.Drawing.Point(89, 38);
            this.B_SpecialSchedule.Name = "B_SpecialSchedule";
            this.B_SpecialSchedule.Size = new System.Drawing.Size(123, 23);
            this.B_SpecialSchedule.TabIndex = 14;
            this.B_SpecialSchedule.Text = "特定日設定・変更";
            this.B_SpecialSchedule.UseVisualStyleBackColor = true;
            this.B_SpecialSchedule.Click += new System.EventHandler(this.B_SpecialSchedule_Click);
            // 
            // B_週間スケジュール変更
            // 
            this.B_週間スケジュール変更.Location = new System.Drawing.Point(89, 9);
            this.B_週間スケジュール変更.Name = "B_週間スケジュール変更";
            this.B_週間スケジュール変更.Size = new System.Drawing.Size(123, 23);
            this.B_週間スケジュール変更.TabIndex = 15;
            this.B_週間スケジュール変更.Text = "週間スケジュール変更";
            this.B_週間スケジュール変更.UseVisualStyleBackColor = true;
            this.B_週間スケジュール変更.Click += new System.EventHandler(this.B_週間スケジュール変更_Click);
            // 
            // CScheduleSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 150);
            this.ControlBox = false;
            this.Controls.Add(this.B_週間スケジュール変更);
            this.Controls.Add(this.B_SpecialSchedule);
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.RB_EveryDay);
            this.Controls.Add(this.RB_Auto);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.CB_Schedule);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CScheduleSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "スケジュール選択";
            this.Load += new System.EventHandler(this.CScheduleSel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    public class CSpecialScheduleData
    {
        /// <summary>
        /// Defaults to the current moment; yearly entries are compared by month and day only,
        /// one-off entries by calendar date.
        /// </summary>
        public DateTime Time = DateTime.Now;
        public bool EveryYear;
        public string ScheduleName;
        public override string ToString()
        {
            return ScheduleName;
        }

        /// <summary>
        /// Overwrites all three fields in place, which lets Add update a duplicate without
        /// replacing the object already held in the list.
        /// </summary>
        internal void Copy(CSpecialScheduleData SSD)
        {
            Time = SSD.Time;
            EveryYear = SSD.EveryYear;
            ScheduleName = SSD.ScheduleName;
        }
    }
}
