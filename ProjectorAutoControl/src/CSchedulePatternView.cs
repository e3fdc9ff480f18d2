/*
 * A fixed dialog that shows one projector's schedule pattern for today as a list of timed actions.
 * It lets the user switch between automatic and manual pattern selection, edit the pattern, change
 * the weekly schedule, edit special dates, or create and pick a manual pattern. Each handler that
 * may change data sets DataUpdate. After a child dialog returns OK, the handler calls Review,
 * which rebuilds the combo box, labels and grid from Action.SchedulePatternList and PJ.PD. The
 * close button reports OK only when DataUpdate is set, so the caller can tell whether anything may
 * have changed.
 */
using System;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CSchedulePatternView : Form
    {
        private CMainForm MainForm;
        private CAction Action;
        private CProjector PJ;
        private CSchedulePattern SchedulePattern;
        /// <summary>
        /// Set to true by every editing handler, even when the child dialog is then cancelled; only
        /// B_OK_Click reads it, to choose the dialog result.
        /// </summary>
        private bool DataUpdate = false;

        private DataGridView DGB_明細;
        private DataGridViewTextBoxColumn C_Object;
        private DataGridViewTextBoxColumn C_時刻;
        private DataGridViewTextBoxColumn C_制御内容;
        private Label label1;
        private Button B_変更;
        private Button B_週間変更;
        private Button B_特定日;
        private Button B_OK;
        private Label label2;
        private Button B_自動手動;
        private ComboBox CB_PatternName;
        private Label L_種別;
        private Label L_PatternName;
        private Button B_追加;
        private System.ComponentModel.IContainer components = null;
        public CSchedulePatternView(CMainForm _MainForm, CProjector _PJ)
        {
            InitializeComponent();
            MainForm = _MainForm;
            Action = MainForm.Action;
            PJ = _PJ;
            this.Text = this.Text + " : " + PJ.PD.Name;
        }

        private void CSchedulePatternView_Shown(object sender, EventArgs e)
        {
            Review();
        }

        /// <summary>
        /// Rebuilds all visible state from the model, so every handler that changes data calls it
        /// afterwards instead of patching single controls.
        /// </summary>
        private void Review()
        {
            CB_PatternName.Items.Clear();
            foreach (CSchedulePattern SchedulePattern in Action.SchedulePatternList)
            {
                CB_PatternName.Items.Add(SchedulePattern);
            }

            // The field must be updated here, before SelectedItem is set below, because B_変更_Click
            // and CB_PatternName_SelectedIndexChanged compare against it.
            SchedulePattern = PJ.PD.TodaySchedule;
            if (SchedulePattern == null)
            {
                B_変更.Enabled = false;
                // With no pattern for today, editing is disabled and both name displays are
                // cleared.
                CB_PatternName.Text = L_PatternName.Text = "";
            }
            else
            {
                B_変更.Enabled = true;
                CB_PatternName.Text = L_PatternName.Text = SchedulePattern.Name;
                // This assignment raises SelectedIndexChanged, but the selected item equals the
                // field just set, so the handler's guard does nothing and the call does not loop
                // back into Review.
                CB_PatternName.SelectedItem = SchedulePattern;
            }
            // Automatic mode shows the name as a read-only label, with the kind (weekday or
            // special day) taken from SpecialScheduleSelect; manual mode shows the combo box and
            // the add button instead.
            if (PJ.PD.AutoScheduleSelect)
            {
                L_PatternName.Visible = true;
                CB_PatternName.Visible = false;
                if (!PJ.PD.SpecialScheduleSelect)
                {
                    L_種別.Text = "曜日パターン";
                }
                else
                {
                    L_種別.Text = "特定日パターン";
                }
                B_追加.Visible = false;
            }
            else
            {
                CB_PatternName.Visible = true;
                L_PatternName.Visible = false;
                L_種別.Text = "手動設定パターン";
                B_追加.Visible = true;
            }
            
            DGB_明細.Rows.Clear();
            if (SchedulePattern != null)
            {
                foreach (CScheduleData SD in SchedulePattern.List)
                {
                    // The hidden first column keeps the CScheduleData object itself, and the time
                    // uses an unpadded hour, so 7:05 shows as "7 : 05".
                    DGB_明細.Rows.Add(new object[] { SD, SD.Time.ToString("H : mm"), SD.GetActionString(PJ.PD) });
                }
                // Clearing the current cell leaves no row highlighted after the rebuild.
                DGB_明細.CurrentCell = null;
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            if (DataUpdate)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void B_自動手動_Click(object sender, EventArgs e)
        {
            DataUpdate = true;
            PJ.PD.AutoScheduleSelect = !PJ.PD.AutoScheduleSelect;
            Review();
        }

        private void B_変更_Click(object sender, EventArgs e)
        {
            if (SchedulePattern != null)
            {
                // The flag is set before the dialog opens, so a cancelled edit still makes the
                // close button return OK.
                DataUpdate = true;
                using (CSchedulePatternSet Dlg = new CSchedulePatternSet(Action, SchedulePattern))
                {
                    if (Dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Action is told about the edited pattern before the view rebuilds from
                        // it.
                        Action.SchedulePatternChange(SchedulePattern);
                        Review();
                    }
                }
            }
        }

        private void B_週間変更_Click(object sender, EventArgs e)
        {
            DataUpdate = true;
            using (CScheduleByWeekSet Dlg = new CScheduleByWeekSet(Action, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Review();
                }
            }
        }

        private void B_特定日_Click(object sender, EventArgs e)
        {
            DataUpdate = true;
            using (CSpecialScheduleList Dlg = new CSpecialScheduleList(Action, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Review();
                }
            }
        }

        private void CB_PatternName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections equal to the pattern already shown are ignored, including the one Review
            // makes itself; a different pick becomes the projector's manual schedule, and the view
            // is rebuilt.
            if (CB_PatternName.SelectedItem != SchedulePattern)
            {
                DataUpdate = true;
                Action.SetManualSchedule(PJ, (CSchedulePattern)CB_PatternName.SelectedItem);
                Review();
            }
        }

        private void B_追加_Click(object sender, EventArgs e)
        {
            DataUpdate = true;
            // This local shadows the field. On OK, selecting the new pattern below raises
            // SelectedIndexChanged, and because it differs from the field, that handler applies it
            // as the manual schedule and calls Review.
            CSchedulePattern SchedulePattern = new CSchedulePattern();
            using (CSchedulePatternSet Dlg = new CSchedulePatternSet(Action, SchedulePattern))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SchedulePatternList.Add(SchedulePattern);
                    CB_PatternName.Items.Clear();
                    foreach (CSchedulePattern SP in Action.SchedulePatternList)
                    {
                        CB_PatternName.Items.Add(SP);
                    }
                    if (SchedulePattern != null)
                    {
                        CB_PatternName.SelectedItem = SchedulePattern;
                    }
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.DGB_明細 = new System.Windows.Forms.DataGridView();
            this.C_Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_制御内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.B_変更 = new System.Windows.Forms.Button();
            this.B_週間変更 = new System.Windows.Forms.Button();
            this.B_特定日 = new System.Windows.Forms.Button();
            this.B_OK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.B_自動手動 = new System.Windows.Forms.Button();
            this.CB_PatternName = new System.Windows.Forms.ComboBox();
            this.L_種別 = new System.Windows.Forms.Label();
            this.L_PatternName = new System.Windows.Forms.Label();
            this.B_追加 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_明細)).BeginInit();
            this.SuspendLayout();
            // 
            // DGB_明細
            // 
            this.DGB_明細.AllowUserToAddRows = false;
            this.DGB_明細.AllowUserToDeleteRows = false;
            this.DGB_明細.AllowUserToResizeRows = false;
            this.DGB_明細.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGB_明細.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGB_明細.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGB_明細.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Object,
            this.C_時刻,
            this.C_制御内容});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGB_明細.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGB_明細.Location = new System.Drawing.Point(14, 45);
            this.DGB_明細.Name = "DGB_明細";
            this.DGB_明細.ReadOnly = true;
            this.DGB_明細.RowHeadersVisible = false;
            this.DGB_明細.RowTemplate.Height = 21;
            this.DGB_明細.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGB_明細.Size = new System.Drawing.Size(367, 386);
            this.DGB_明細.TabIndex = 9;
            this.DGB_明細.TabStop = false;
            // 
            // C_Object
            // 
            this.C_Object.HeaderText = "Object";
            this.C_Object.Name = "C_Object";
            this.C_Object.ReadOnly = true;
            this.C_Object.Visible = false;
            // 
            // C_時刻
            // 
            this.C_時刻.HeaderText = "時刻";
            this.C_時刻.Name = "C_時刻";
            this.C_時刻.ReadOnly = true;
            this.C_時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_時刻.Width = 65;
            // 
            // C_制御内容
            // 
            this.C_制御内容.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_制御内容.HeaderText = "制御内容";
            this.C_制御内容.Name = "C_制御内容";
            this.C_制御内容.ReadOnly = true;
            this.C_制御内容.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "パターン名：";
            // 
            // B_変更
            // 
            this.B_変更.Location = new System.Drawing.Point(393, 75);
            this.B_変更.Name = "B_変更";
            this.B_変更.Size = new System.Drawing.Size(125, 23);
            this.B_変更.TabIndex = 14;
            this.B_変更.TabStop = false;
            this.B_変更.Text = "パターン内容変更";
            this.B_変更.UseVisualStyleBackColor = true;
            this.B_変更.Click += new System.EventHandler(this.B_変更_Click);
            // 
            // B_週間変更
            // 
            this.B_週間変更.Location = new System.Drawing.Point(393, 104);
            this.B_週間変更.Name = "B_週間変更";
            this.B_週間変更.Size = new System.Drawing.Size(125, 23);
            this.B_週間変更.TabIndex = 15;
            this.B_週間変更.Text = "週間スケジュール変更";
            this.B_週間変更.UseVisualStyleBackColor = true;
            this.B_週間変更.Click += new System.EventHandler(this.B_週間変更_Click);
            // 
            // B_特定日
            // 
            this.B_特定日.Location = new System.Drawing.Point(393, 133);
            this.B_特定日.Name = "B_特定日";
            this.B_特定日.Size = new System.Drawing.Size(125, 23);
            this.B_特定日.TabIndex = 16;
            this.B_特定日.Text = "特定日追加・変更";
            this.B_特定日.UseVisualStyleBackColor = true;
            this.B_特定日.Click += new System.EventHandler(this.B_特定日_Click);
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(443, 10);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 1;
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "種別：";
            // 
            // B_自動手動
            // 
            this.B_自動手動.Location = new System.Drawing.Point(393, 45);
            this.B_自動手動.Name = "B_自動手動";
            this.B_自動手動.Size = new System.Drawing.Size(125, 23);
            this.B_自動手動.TabIndex = 20;
            this.B_自動手動.Text = "自動 ⇔ 手動";
            this.B_自動手動.UseVisualStyleBackColor = true;
            this.B_自動手動.Click += new System.EventHandler(this.B_自動手動_Click);
            // 
            // CB_PatternName
            // 
            this.CB_PatternName.FormattingEnabled = true;
            this.CB_PatternName.Location = new System.Drawing.Point(78, 6);
            this.CB_PatternName.Name = "CB_PatternName";
            this.CB_PatternName.Size = new System.Drawing.Size(251, 20);
            this.CB_PatternName.TabIndex = 21;
            this.CB_PatternName.Visible = false;
            this.CB_PatternName.SelectedIndexChanged += new System.EventHandler(this.CB_PatternName_SelectedIndexChanged);
            // 
            // L_種別
            // 
            this.L_種別.AutoSize = true;
            this.L_種別.Location = new System.Drawing.Point(76, 27);
            this.L_種別.Name = "L_種別";
            this.L_種別.Size = new System.Drawing.Size(0, 12);
            this.L_種別.TabIndex = 22;
            // 
            // L_PatternName
            // 
            this.L_PatternName.AutoSize = true;
            this.L_PatternName.Location = new System.Drawing.Point(76, 9);
            this.L_PatternName.Name = "L_PatternName";
            this.L_PatternName.Size = new System.Drawing.Size(0, 12);
            this.L_PatternName.TabIndex = 23;
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(335, 5);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(46, 23);
            this.B_追加.TabIndex = 24;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // CSchedulePatternView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 442);
            this.ControlBox = false;
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.L_PatternName);
            this.Controls.Add(this.L_種別);
            this.Controls.Add(this.CB_PatternName);
            this.Controls.Add(this.B_自動手動);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_特定日);
            this.Controls.Add(this.B_週間変更);
            this.Controls.Add(this.B_変更);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DGB_明細);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSchedulePatternView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "スケジュールパターン";
            this.Shown += new System.EventHandler(this.CSchedulePatternView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGB_明細)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
