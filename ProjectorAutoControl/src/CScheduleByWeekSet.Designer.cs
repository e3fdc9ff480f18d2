namespace プロジェクタ自動制御
{
    partial class CScheduleByWeekSet
    {
        private System.ComponentModel.IContainer components = null;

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
            this.CB_Sunday = new System.Windows.Forms.ComboBox();
            this.CB_Monday = new System.Windows.Forms.ComboBox();
            this.CB_Tuesday = new System.Windows.Forms.ComboBox();
            this.CB_Wednesday = new System.Windows.Forms.ComboBox();
            this.CB_Thursday = new System.Windows.Forms.ComboBox();
            this.CB_Friday = new System.Windows.Forms.ComboBox();
            this.CB_Saturday = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.B_OK = new System.Windows.Forms.Button();
            this.CB_全曜日共通 = new System.Windows.Forms.CheckBox();
            this.B_追加 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "日曜日";
            // 
            // CB_Sunday
            // 
            this.CB_Sunday.FormattingEnabled = true;
            this.CB_Sunday.Location = new System.Drawing.Point(74, 38);
            this.CB_Sunday.Name = "CB_Sunday";
            this.CB_Sunday.Size = new System.Drawing.Size(186, 20);
            this.CB_Sunday.TabIndex = 2;
            this.CB_Sunday.SelectedIndexChanged += new System.EventHandler(this.CB_Sunday_SelectedIndexChanged);
            // 
            // CB_Monday
            // 
            this.CB_Monday.FormattingEnabled = true;
            this.CB_Monday.Location = new System.Drawing.Point(74, 64);
            this.CB_Monday.Name = "CB_Monday";
            this.CB_Monday.Size = new System.Drawing.Size(186, 20);
            this.CB_Monday.TabIndex = 3;
            // 
            // CB_Tuesday
            // 
            this.CB_Tuesday.FormattingEnabled = true;
            this.CB_Tuesday.Location = new System.Drawing.Point(74, 90);
            this.CB_Tuesday.Name = "CB_Tuesday";
            this.CB_Tuesday.Size = new System.Drawing.Size(186, 20);
            this.CB_Tuesday.TabIndex = 4;
            // 
            // CB_Wednesday
            // 
            this.CB_Wednesday.FormattingEnabled = true;
            this.CB_Wednesday.Location = new System.Drawing.Point(74, 116);
            this.CB_Wednesday.Name = "CB_Wednesday";
            this.CB_Wednesday.Size = new System.Drawing.Size(186, 20);
            this.CB_Wednesday.TabIndex = 5;
            // 
            // CB_Thursday
            // 
            this.CB_Thursday.FormattingEnabled = true;
            this.CB_Thursday.Location = new System.Drawing.Point(74, 142);
            this.CB_Thursday.Name = "CB_Thursday";
            this.CB_Thursday.Size = new System.Drawing.Size(186, 20);
            this.CB_Thursday.TabIndex = 6;
            // 
            // CB_Friday
            // 
            this.CB_Friday.FormattingEnabled = true;
            this.CB_Friday.Location = new System.Drawing.Point(74, 168);
            this.CB_Friday.Name = "CB_Friday";
            this.CB_Friday.Size = new System.Drawing.Size(186, 20);
            this.CB_Friday.TabIndex = 7;
            // 
            // CB_Saturday
            // 
            this.CB_Saturday.FormattingEnabled = true;
            this.CB_Saturday.Location = new System.Drawing.Point(74, 194);
            this.CB_Saturday.Name = "CB_Saturday";
            this.CB_Saturday.Size = new System.Drawing.Size(186, 20);
            this.CB_Saturday.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "月曜日";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "火曜日";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "水曜日";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "木曜日";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "金曜日";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "土曜日";
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(271, 10);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 1;
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // CB_全曜日共通
            // 
            this.CB_全曜日共通.AutoSize = true;
            this.CB_全曜日共通.Location = new System.Drawing.Point(14, 12);
            this.CB_全曜日共通.Name = "CB_全曜日共通";
            this.CB_全曜日共通.Size = new System.Drawing.Size(84, 16);
            this.CB_全曜日共通.TabIndex = 9;
            this.CB_全曜日共通.Text = "全曜日共通";
            this.CB_全曜日共通.UseVisualStyleBackColor = true;
            this.CB_全曜日共通.CheckedChanged += new System.EventHandler(this.CB_全曜日共通_CheckedChanged);
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(218, 220);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(42, 23);
            this.B_追加.TabIndex = 14;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // CScheduleByWeekSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 248);
            this.ControlBox = false;
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.CB_全曜日共通);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.CB_Saturday);
            this.Controls.Add(this.CB_Friday);
            this.Controls.Add(this.CB_Thursday);
            this.Controls.Add(this.CB_Wednesday);
            this.Controls.Add(this.CB_Tuesday);
            this.Controls.Add(this.CB_Monday);
            this.Controls.Add(this.CB_Sunday);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CScheduleByWeekSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "週間スケジュール設定/変更";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_Sunday;
        private System.Windows.Forms.ComboBox CB_Monday;
        private System.Windows.Forms.ComboBox CB_Tuesday;
        private System.Windows.Forms.ComboBox CB_Wednesday;
        private System.Windows.Forms.ComboBox CB_Thursday;
        private System.Windows.Forms.ComboBox CB_Friday;
        private System.Windows.Forms.ComboBox CB_Saturday;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.CheckBox CB_全曜日共通;
        private System.Windows.Forms.Button B_追加;
    }
}
