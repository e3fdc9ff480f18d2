/*
 * Edits one schedule step: its time and the list of control actions. The constructor copies the
 * step's actions into a local list, and the add and delete buttons change only that copy, with
 * View redrawing it after each change. OK writes the hour, minute and actions back into the passed
 * CScheduleData, so Cancel leaves it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    /// <summary>
    /// スケジュールパターンの１ステップ (時刻と制御内容) の登録/変更画面。
    /// OK で渡された CScheduleData に書き込む。キャンセルでは変更しない
    /// </summary>
    public class CScheduleAdd : Form
    {
        //----------------
        // メンバー変数
        //----------------
        private readonly CScheduleData ScheduleData;
        /// <summary>
        /// A copy of ScheduleData.TypeList, so edits can be dropped on Cancel.
        /// </summary>
        private readonly List<CTimerControlType> TypeList;     // 編集中の制御内容

        private Label label1;
        private Label label2;
        private DateTimePicker DTP_Time;
        private ListBox LB_制御内容;
        private ComboBox CB_制御;
        private Button B_追加;
        private Button B_削除;
        private Button B_OK;
        private Button B_Cancel;
        private System.ComponentModel.IContainer components = null;

        //----------------------
        // コンストラクタ
        //----------------------
        public CScheduleAdd(CScheduleData _ScheduleData)
        {
            InitializeComponent();
            ScheduleData = _ScheduleData;
            TypeList = new List<CTimerControlType>(ScheduleData.TypeList);

            // 0:電源 1～10:入力 INPUT1～10 11:映像・音声ミュート 12:映像ミュート 13:音声ミュート
            CB_制御.Items.Add("電源");
            for (int ii = 1; ii <= 10; ii++)
            {
                CB_制御.Items.Add("入力 INPUT" + ii.ToString());
            }
            CB_制御.Items.Add("映像・音声ミュート");
            CB_制御.Items.Add("映像ミュート");
            CB_制御.Items.Add("音声ミュート");
            // Index 0 is selected from the start and the list is DropDownList, so B_追加 never reads
            // -1.
            CB_制御.SelectedIndex = 0;

            DTP_Time.Value = ScheduleData.Time;
            View();
        }

        /// <summary>
        /// 制御内容の一覧を表示 (表記は CScheduleData.GetActionString と同じ)
        /// </summary>
        private void View()
        {
            LB_制御内容.Items.Clear();
            foreach (CTimerControlType Type in TypeList)
            {
                // Wraps each step in a throwaway CScheduleData so that each row uses
                // GetActionString's wording. Row i shows TypeList[i], which B_削除 relies on.
                CScheduleData One = new CScheduleData();
                One.TypeList.Add(Type);
                LB_制御内容.Items.Add(One.GetActionString(null));
            }
        }

        private void B_追加_Click(object sender, EventArgs e)
        {
            int Index = CB_制御.SelectedIndex;
            if (Index >= 1 && Index <= 10)
            {
                // Input rows store kind 1 and the zero-based input; for example, "入力 INPUT3" at
                // index 3 stores 2.
                TypeList.Add(new CTimerControlType(1, false, Index - 1));
            }
            else
            {
                // ON/OFF の選択 (Yes:ON No:OFF キャンセル:追加しない)
                using (CPowerSelectDlg Dlg = new CPowerSelectDlg())
                {
                    DialogResult Result = Dlg.ShowDialog();
                    if (Result == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Power (index 0) gives kind 0, and the mute entries at indices 11, 12 and 13
                    // give kinds 2, 3 and 4. Yes stores true and No stores false.
                    TypeList.Add(new CTimerControlType((Index == 0) ? 0 : Index - 9, Result == DialogResult.Yes, 0));
                }
            }
            View();
        }

        private void B_削除_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, so nothing is removed.
            if (LB_制御内容.SelectedIndex >= 0)
            {
                TypeList.RemoveAt(LB_制御内容.SelectedIndex);
                View();
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // Keeps only the hour and minute on a fixed date with zero seconds; for example,
            // 7:30:45 becomes 07:30:00.
            ScheduleData.Time = new DateTime(2000, 1, 1, DTP_Time.Value.Hour, DTP_Time.Value.Minute, 0);
            // Clears and refills the existing list instead of replacing it, so ScheduleData keeps
            // the same list object.
            ScheduleData.TypeList.Clear();
            ScheduleData.TypeList.AddRange(TypeList);
            DialogResult = DialogResult.OK;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DTP_Time = new System.Windows.Forms.DateTimePicker();
            this.LB_制御内容 = new System.Windows.Forms.ListBox();
            this.CB_制御 = new System.Windows.Forms.ComboBox();
            this.B_追加 = new System.Windows.Forms.Button();
            this.B_削除 = new System.Windows.Forms.Button();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "時刻";
            // 
            // DTP_Time
            // 
            this.DTP_Time.CustomFormat = "HH:mm";
            this.DTP_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_Time.Location = new System.Drawing.Point(70, 12);
            this.DTP_Time.Name = "DTP_Time";
            this.DTP_Time.ShowUpDown = true;
            this.DTP_Time.Size = new System.Drawing.Size(80, 19);
            this.DTP_Time.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Text = "制御内容";
            // 
            // LB_制御内容
            // 
            this.LB_制御内容.ItemHeight = 12;
            this.LB_制御内容.Location = new System.Drawing.Point(14, 62);
            this.LB_制御内容.Name = "LB_制御内容";
            this.LB_制御内容.Size = new System.Drawing.Size(260, 148);
            this.LB_制御内容.TabIndex = 1;
            // 
            // CB_制御
            // 
            this.CB_制御.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_制御.Location = new System.Drawing.Point(14, 220);
            this.CB_制御.Name = "CB_制御";
            this.CB_制御.Size = new System.Drawing.Size(160, 20);
            this.CB_制御.TabIndex = 2;
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(180, 218);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(45, 23);
            this.B_追加.TabIndex = 3;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // B_削除
            // 
            this.B_削除.Location = new System.Drawing.Point(229, 218);
            this.B_削除.Name = "B_削除";
            this.B_削除.Size = new System.Drawing.Size(45, 23);
            this.B_削除.TabIndex = 4;
            this.B_削除.Text = "削除";
            this.B_削除.UseVisualStyleBackColor = true;
            this.B_削除.Click += new System.EventHandler(this.B_削除_Click);
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(286, 10);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 5;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(286, 39);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 6;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CScheduleAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 272);
            this.ControlBox = false;
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_削除);
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.CB_制御);
            this.Controls.Add(this.LB_制御内容);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DTP_Time);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CScheduleAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "スケジュール 登録/変更";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
