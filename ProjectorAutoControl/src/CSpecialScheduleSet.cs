/*
 * Edits or creates one special-date schedule entry for a projector: a yearly flag, a date and the
 * name of a schedule pattern chosen from Action.SchedulePatternList. Passing null as the data puts
 * the dialog in add mode with a new CSpecialScheduleData. On OK the control values are written
 * into SSD. In add mode SSD is also added to the projector's SpecialScheduleDataList, and the
 * dialog stays open if that Add returns false. In edit mode the passed object is changed in place.
 * Cancel closes without touching SSD. The 追加 button creates a new pattern through
 * CSchedulePatternSet, appends it, saves the whole data file at once and selects it in the combo.
 */
using System;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CSpecialScheduleSet : Form
    {

        #region メンバー変数
        //----------------
        // メンバー変数
        //----------------

        private CAction        Action;      // アクション
        private CProjector     PJ;          // プロジェクタ
        /// <summary>
        /// Internal so the caller can read the entry after ShowDialog, which matters in add mode,
        /// where the object is created here.
        /// </summary>
        internal CSpecialScheduleData SSD;  // 現在の日付、スケジュールデータ
        private Label label1;
        private Label label3;
        private DateTimePicker DTP_Date;
        private CheckBox CB_毎年;
        private ComboBox CB_Schedule;
        private Button B_OK;
        private Button B_追加;
        private Button B_Cancel;

        /// <summary>
        /// Decides whether OK must also add SSD to the projector's list; it is set only in the
        /// constructor.
        /// </summary>
        private bool Add = false;                     // スケジュールデータ：追加設定の場合:true

        #region ユーザ・コンポーネント
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion

        #region コンストラクタ

        //----------------------
        // コンストラクタ
        //----------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_Action">アクション</param>
        /// <param name="_PJ">プロジェクタ</param>
        /// <param name="_SSD">スケジュールデータ</param>
        public CSpecialScheduleSet(CAction _Action, CProjector _PJ, CSpecialScheduleData _SSD)
        {
            //
            // Windows フォーム デザイナで必要です。
            //
            InitializeComponent();
            Action = _Action;
            PJ     = _PJ;
            SSD    = _SSD;
            // A null argument is what selects add mode.
            if (SSD == null)
            {
                SSD = new CSpecialScheduleData();
                //----------------------
                // 追加の場合
                //----------------------
                Add = true;
            }
        }
        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region イベント

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CSpecialScheduleSet_Load(object sender, EventArgs e)
        {
            // Appends the projector's text form to the window title.
            this.Text = this.Text + " : " + PJ.ToString();
            CB_Schedule.Items.Clear();
            // The combo holds pattern names as strings, so the selection is matched by name, not
            // by object.
            foreach (CSchedulePattern SP in Action.SchedulePatternList)
            {
                CB_Schedule.Items.Add(SP.Name);
            }

            if (SSD != null)
            {
                // Changing Checked raises CheckedChanged, which switches the date format to match
                // before the date is shown.
                CB_毎年.Checked      = SSD.EveryYear;
                DTP_Date.Value       = SSD.Time;
                CB_Schedule.SelectedItem = SSD.ScheduleName;
            }
        }

        /// <summary>
        /// 毎年チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CB_毎年_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_毎年.Checked)
            {
                // Only the display format changes; the picker's Value still carries the year, and
                // OK stores it as is.
                DTP_Date.CustomFormat = "MM/dd";
            }
            else
            {
                DTP_Date.CustomFormat = "yyyy/MM/dd";
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_OK_Click(object sender, EventArgs e)
        {
            // Values are copied from the controls only here, so leaving through Cancel keeps SSD
            // unchanged.
            SSD.EveryYear    = CB_毎年.Checked;
            SSD.Time         = DTP_Date.Value;
            // With no pattern selected, SelectedItem is null and ScheduleName becomes null.
            SSD.ScheduleName = (string) CB_Schedule.SelectedItem;

            if (Add)
            {
                // B_OK has no DialogResult property, so this return keeps the dialog open with the
                // values already written into SSD.
                if (!PJ.PD.SpecialScheduleDataList.Add(SSD, true))
                {
                    return;
                }
            }
            // Setting DialogResult closes the modal form and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// スケジュールパターンの追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_追加_Click(object sender, EventArgs e)
        {

            // The new pattern is added to the list only if its dialog returns OK.
            CSchedulePattern SP = new CSchedulePattern();
            using (CSchedulePatternSet Win = new CSchedulePatternSet(Action, SP))
            {
                //------------------------------
                // スケジュール作成画面
                //------------------------------
                if (Win.ShowDialog() == DialogResult.OK)
                {
                    Action.SchedulePatternList.Add(SP);
                    // The whole data set is saved now, regardless of whether this dialog is later
                    // confirmed or cancelled.
                    CDataBackup.SaveFile(Action);

                    // The combo is refilled so the new name appears, and the new pattern is
                    // selected.
                    CB_Schedule.Items.Clear();
                    foreach (CSchedulePattern W in Action.SchedulePatternList)
                    {
                        CB_Schedule.Items.Add(W.Name);
                    }
                    CB_Schedule.SelectedItem = SP.Name;
                }
            }

        }

        #endregion

        #region コンポーネント デザイナで生成されたコード
        #region InitializeComponent
        //----------------
        // InitializeComponent 
        //----------------

        /// <summary>
        /// リソースが破棄される前に自動生成されます。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DTP_Date = new System.Windows.Forms.DateTimePicker();
            this.CB_毎年 = new System.Windows.Forms.CheckBox();
            this.CB_Schedule = new System.Windows.Forms.ComboBox();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_追加 = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "日付";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "スケジュール";
            // 
            // DTP_Date
            // 
            this.DTP_Date.CustomFormat = "yyyy/MM/dd";
            this.DTP_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_Date.Location = new System.Drawing.Point(79, 35);
            this.DTP_Date.Name = "DTP_Date";
            this.DTP_Date.Size = new System.Drawing.Size(174, 19);
            this.DTP_Date.TabIndex = 3;
            // 
            // CB_毎年
            // 
            this.CB_毎年.AutoSize = true;
            this.CB_毎年.Location = new System.Drawing.Point(12, 12);
            this.CB_毎年.Name = "CB_毎年";
            this.CB_毎年.Size = new System.Drawing.Size(48, 16);
            this.CB_毎年.TabIndex = 4;
            this.CB_毎年.Text = "毎年";
            this.CB_毎年.UseVisualStyleBackColor = true;
            this.CB_毎年.CheckedChanged += new System.EventHandler(this.CB_毎年_CheckedChanged);
            // 
            // CB_Schedule
            // 
            this.CB_Schedule.FormattingEnabled = true;
            this.CB_Schedule.Location = new System.Drawing.Point(79, 60);
            this.CB_Schedule.Name = "CB_Schedule";
            this.CB_Schedule.Size = new System.Drawing.Size(174, 20);
            this.CB_Schedule.TabIndex = 5;
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(269, 8);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 6;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(211, 86);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(42, 23);
            this.B_追加.TabIndex = 13;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(269, 37);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 14;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CSpecialScheduleSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 115);
            this.ControlBox = false;
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.CB_Schedule);
            this.Controls.Add(this.CB_毎年);
            this.Controls.Add(this.DTP_Date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CSpecialScheduleSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "特定日設定/変更";
            this.Load += new System.EventHandler(this.CSpecialScheduleSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
