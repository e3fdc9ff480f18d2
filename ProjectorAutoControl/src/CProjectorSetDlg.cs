/*
 * Shows and edits the settings of one projector. The constructor builds the layout and the ten
 * input rows, then stores the projector and the mode flag. Load fills the controls from PJ.PD, or
 * from a freshly made CProjector when PJ is null. OK checks the name, creates PJ if needed, and
 * writes the values back to PJ.PD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DllProjectorCont;

namespace プロジェクタ自動制御
{
    /// <summary>
    /// プロジェクタ１台の設定画面。PJ が null の場合は新規登録で、OK で作成した CProjector を PJ に返す
    /// </summary>
    public class CProjectorSetDlg : Form
    {
        //----------------
        // メンバー変数
        //----------------
        internal CProjector PJ;
        /// <summary>
        /// Fixed in the constructor and read in Load: false makes the IP address and password
        /// read-only and disables the port.
        /// </summary>
        private readonly bool Regist;       // true: 登録リストから (接続設定を変更可)

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox TB_Name;
        private TextBox TB_IpAddress;
        private NumericUpDown NUD_PortNo;
        private TextBox TB_Password;
        private NumericUpDown NUD_LampWarnTime;
        private Label L_LampTime;
        private GroupBox GB_Input;
        private Button B_OK;
        private Button B_Cancel;
        /// <summary>
        /// Index ii holds INPUT ii+1 and matches index ii of InputNameList and InputDataList.
        /// </summary>
        private readonly TextBox[] TB_InputName = new TextBox[10];
        private readonly ComboBox[] CB_InputData = new ComboBox[10];
        private System.ComponentModel.IContainer components = null;

        //----------------------
        // コンストラクタ
        //----------------------
        public CProjectorSetDlg(CProjector _PJ, bool _Regist)
        {
            // Must run before InputSetup, which adds controls to GB_Input; GB_Input is null until
            // InitializeComponent creates it.
            InitializeComponent();
            InputSetup();

            PJ = _PJ;
            Regist = _Regist;
        }

        /// <summary>
        /// 入力名称と入力コードの欄 (INPUT1～10) を作成
        /// </summary>
        private void InputSetup()
        {
            for (int ii = 0; ii < 10; ii++)
            {
                // Rows are 26 pixels apart, so the last row (ii = 9) puts its label at y = 258,
                // inside GB_Input's height of 285.
                Label L_Input = new Label() { AutoSize = true, Location = new Point(12, 24 + ii * 26), Text = "INPUT " + (ii + 1).ToString() };
                TB_InputName[ii] = new TextBox() { Location = new Point(80, 21 + ii * 26), Size = new Size(170, 19), Name = "TB_InputName" + (ii + 1).ToString() };
                CB_InputData[ii] = new ComboBox() { Location = new Point(260, 21 + ii * 26), Size = new Size(60, 20), DropDownStyle = ComboBoxStyle.DropDownList, Name = "CB_InputData" + (ii + 1).ToString() };

                // "01" は未使用 (手動操作のボタンが無効)。11～59 は PJLink の入力コード
                CB_InputData[ii].Items.Add("01");
                // Adds 11 to 19, 21 to 29 and so on up to 59, so with "01" each list has 46 items.
                for (int Type = 1; Type <= 5; Type++)
                {
                    for (int No = 1; No <= 9; No++)
                    {
                        CB_InputData[ii].Items.Add(Type.ToString() + No.ToString());
                    }
                }
                GB_Input.Controls.Add(L_Input);
                GB_Input.Controls.Add(TB_InputName[ii]);
                GB_Input.Controls.Add(CB_InputData[ii]);
            }
        }

        private void CProjectorSetDlg_Load(object sender, EventArgs e)
        {
            // 新規登録は新しいプロジェクタの初期値を表示
            CProjectorData PD = (PJ != null) ? PJ.PD : new CProjector().PD;

            TB_Name.Text = PD.Name;
            TB_IpAddress.Text = PD.IpAddress;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum:
            // 1 to 65535 for the port, 0 to 99999 for the warning time.
            NUD_PortNo.Value = PD.PortNo;
            TB_Password.Text = PD.Password;
            NUD_LampWarnTime.Value = PD.LampWarnTime;
            L_LampTime.Text = "ランプ1 : " + PD.LampTime1.ToString() + " 時間　　ランプ2 : " + PD.LampTime2.ToString() + " 時間";
            for (int ii = 0; ii < 10; ii++)
            {
                TB_InputName[ii].Text = PD.InputNameList[ii];
                // The item is matched by string, so a stored code such as "23" selects the item
                // with that text.
                CB_InputData[ii].SelectedItem = PD.InputDataList[ii];
            }

            // メイン画面から開いた場合は接続設定を変更させない
            TB_IpAddress.ReadOnly = TB_Password.ReadOnly = !Regist;
            // The text boxes stay readable and copyable, while the port control is fully disabled.
            NUD_PortNo.Enabled = Regist;
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // Only the name is required; the IP address and password are not checked.
            if (string.IsNullOrEmpty(TB_Name.Text))
            {
                MessageBox.Show("名称が未入力です。");
                return;
            }

            // PJ must exist here because Active and the lamp times are read from PJ.PD, which the
            // dialog does not edit. A new registration is therefore created only on OK, so Cancel
            // leaves PJ null.
            if (PJ == null)
            {
                PJ = new CProjector();
            }

            // 設定部分を作成してコピー
            CProjectorBaseData Data = new CProjectorBaseData()
            {
                Active = PJ.PD.Active,
                Name = TB_Name.Text,
                IpAddress = TB_IpAddress.Text,
                PortNo = (int)NUD_PortNo.Value,
                Password = TB_Password.Text,
                LampTime1 = PJ.PD.LampTime1,
                LampTime2 = PJ.PD.LampTime2,
                LampWarnTime = (int)NUD_LampWarnTime.Value
            };
            for (int ii = 0; ii < 10; ii++)
            {
                Data.InputNameList[ii] = TB_InputName[ii].Text;
                // With DropDownList the value is one of the item strings, or null if nothing is
                // selected.
                Data.InputDataList[ii] = (string)CB_InputData[ii].SelectedItem;
            }
            // PJ.PD changes only here, after the name check, so Cancel never touches it.
            PJ.PD.Copy(Data);

            // Setting DialogResult closes the modal dialog; Cancel closes it through B_Cancel's
            // DialogResult property.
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

        /// <summary>
        /// The port default of 4352 set here is replaced in Load by the projector's own value.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TB_Name = new System.Windows.Forms.TextBox();
            this.TB_IpAddress = new System.Windows.Forms.TextBox();
            this.NUD_PortNo = new System.Windows.Forms.NumericUpDown();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.NUD_LampWarnTime = new System.Windows.Forms.NumericUpDown();
            this.L_LampTime = new System.Windows.Forms.Label();
            this.GB_Input = new System.Windows.Forms.GroupBox();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_PortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LampWarnTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "IPアドレス";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "ポート";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "パスワード";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "ランプ警告時間";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(196, 123);
            this.label6.Name = "label6";
            this.label6.Text = "時間";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 150);
            this.label7.Name = "label7";
            this.label7.Text = "ランプ使用時間";
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new System.Drawing.Point(100, 12);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new System.Drawing.Size(200, 19);
            this.TB_Name.TabIndex = 0;
            // 
            // TB_IpAddress
            // 
            this.TB_IpAddress.Location = new System.Drawing.Point(100, 39);
            this.TB_IpAddress.Name = "TB_IpAddress";
            this.TB_IpAddress.Size = new System.Drawing.Size(120, 19);
            this.TB_IpAddress.TabIndex = 1;
            // 
            // NUD_PortNo
            // 
            this.NUD_PortNo.Location = new System.Drawing.Point(100, 66);
            this.NUD_PortNo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NUD_PortNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_PortNo.Name = "NUD_PortNo";
            this.NUD_PortNo.Size = new System.Drawing.Size(90, 19);
            this.NUD_PortNo.TabIndex = 2;
            this.NUD_PortNo.Value = new decimal(new int[] { 4352, 0, 0, 0 });
            // 
            // TB_Password
            // 
            this.TB_Password.Location = new System.Drawing.Point(100, 93);
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.Size = new System.Drawing.Size(200, 19);
            this.TB_Password.TabIndex = 3;
            // 
            // NUD_LampWarnTime
            // 
            this.NUD_LampWarnTime.Location = new System.Drawing.Point(100, 120);
            this.NUD_LampWarnTime.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.NUD_LampWarnTime.Name = "NUD_LampWarnTime";
            this.NUD_LampWarnTime.Size = new System.Drawing.Size(90, 19);
            this.NUD_LampWarnTime.TabIndex = 4;
            // 
            // L_LampTime
            // 
            this.L_LampTime.AutoSize = true;
            this.L_LampTime.Location = new System.Drawing.Point(100, 150);
            this.L_LampTime.Name = "L_LampTime";
            // 
            // GB_Input
            // 
            this.GB_Input.Location = new System.Drawing.Point(12, 175);
            this.GB_Input.Name = "GB_Input";
            this.GB_Input.Size = new System.Drawing.Size(332, 285);
            this.GB_Input.TabIndex = 5;
            this.GB_Input.TabStop = false;
            this.GB_Input.Text = "入力 (名称 / コード　01:未使用)";
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(356, 10);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 6;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(356, 39);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 7;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CProjectorSetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 472);
            this.ControlBox = false;
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.GB_Input);
            this.Controls.Add(this.L_LampTime);
            this.Controls.Add(this.NUD_LampWarnTime);
            this.Controls.Add(this.TB_Password);
            this.Controls.Add(this.NUD_PortNo);
            this.Controls.Add(this.TB_IpAddress);
            this.Controls.Add(this.TB_Name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CProjectorSetDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロジェクタ設定";
            this.Load += new System.EventHandler(this.CProjectorSetDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_PortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LampWarnTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
