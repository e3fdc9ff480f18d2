namespace プロジェクタ自動制御
{
    partial class CManualAction
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            groupBox2 = new System.Windows.Forms.GroupBox();
            B_Power = new System.Windows.Forms.Button();
            groupBox6 = new System.Windows.Forms.GroupBox();
            B_音声ミュート = new System.Windows.Forms.Button();
            B_映像音声ミュート = new System.Windows.Forms.Button();
            B_映像ミュート = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            B_Input10 = new System.Windows.Forms.Button();
            B_Input9 = new System.Windows.Forms.Button();
            B_Input8 = new System.Windows.Forms.Button();
            B_Input7 = new System.Windows.Forms.Button();
            B_Input6 = new System.Windows.Forms.Button();
            B_Input5 = new System.Windows.Forms.Button();
            B_Input4 = new System.Windows.Forms.Button();
            B_Input3 = new System.Windows.Forms.Button();
            B_Input2 = new System.Windows.Forms.Button();
            B_Input1 = new System.Windows.Forms.Button();
            groupBox2.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(B_Power);
            groupBox2.Location = new System.Drawing.Point(12, 13);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(115, 71);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "電源ON/OFF";
            // 
            // B_Power
            // 
            B_Power.Location = new System.Drawing.Point(6, 18);
            B_Power.Name = "B_Power";
            B_Power.Size = new System.Drawing.Size(100, 40);
            B_Power.TabIndex = 7;
            B_Power.Text = "電源";
            B_Power.UseVisualStyleBackColor = true;
            B_Power.Click += B_Power_Click;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(B_音声ミュート);
            groupBox6.Controls.Add(B_映像音声ミュート);
            groupBox6.Controls.Add(B_映像ミュート);
            groupBox6.Location = new System.Drawing.Point(328, 13);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(226, 71);
            groupBox6.TabIndex = 6;
            groupBox6.TabStop = false;
            groupBox6.Text = "ミュート";
            // 
            // B_音声ミュート
            // 
            B_音声ミュート.Location = new System.Drawing.Point(167, 33);
            B_音声ミュート.Name = "B_音声ミュート";
            B_音声ミュート.Size = new System.Drawing.Size(47, 25);
            B_音声ミュート.TabIndex = 8;
            B_音声ミュート.Text = "音声";
            B_音声ミュート.UseVisualStyleBackColor = true;
            B_音声ミュート.Click += B_音声ミュート_Click;
            // 
            // B_映像音声ミュート
            // 
            B_映像音声ミュート.Location = new System.Drawing.Point(8, 18);
            B_映像音声ミュート.Name = "B_映像音声ミュート";
            B_映像音声ミュート.Size = new System.Drawing.Size(100, 40);
            B_映像音声ミュート.TabIndex = 7;
            B_映像音声ミュート.Text = "映像＋音声";
            B_映像音声ミュート.UseVisualStyleBackColor = true;
            B_映像音声ミュート.Click += B_映像音声ミュート_Click;
            // 
            // B_映像ミュート
            // 
            B_映像ミュート.Location = new System.Drawing.Point(114, 33);
            B_映像ミュート.Name = "B_映像ミュート";
            B_映像ミュート.Size = new System.Drawing.Size(47, 25);
            B_映像ミュート.TabIndex = 7;
            B_映像ミュート.Text = "映像";
            B_映像ミュート.UseVisualStyleBackColor = true;
            B_映像ミュート.Click += B_映像ミュート_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(B_Input10);
            groupBox3.Controls.Add(B_Input9);
            groupBox3.Controls.Add(B_Input8);
            groupBox3.Controls.Add(B_Input7);
            groupBox3.Controls.Add(B_Input6);
            groupBox3.Controls.Add(B_Input5);
            groupBox3.Controls.Add(B_Input4);
            groupBox3.Controls.Add(B_Input3);
            groupBox3.Controls.Add(B_Input2);
            groupBox3.Controls.Add(B_Input1);
            groupBox3.Location = new System.Drawing.Point(12, 90);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(542, 117);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Text = "入力選択";
            // 
            // B_Input10
            // 
            B_Input10.Location = new System.Drawing.Point(430, 64);
            B_Input10.Name = "B_Input10";
            B_Input10.Size = new System.Drawing.Size(100, 40);
            B_Input10.TabIndex = 16;
            B_Input10.Text = "INPUT 10";
            B_Input10.UseVisualStyleBackColor = true;
            B_Input10.Click += B_Input10_Click;
            // 
            // B_Input9
            // 
            B_Input9.Location = new System.Drawing.Point(324, 64);
            B_Input9.Name = "B_Input9";
            B_Input9.Size = new System.Drawing.Size(100, 40);
            B_Input9.TabIndex = 15;
            B_Input9.Text = "INPUT ９";
            B_Input9.UseVisualStyleBackColor = true;
            B_Input9.Click += B_Input9_Click;
            // 
            // B_Input8
            // 
            B_Input8.Location = new System.Drawing.Point(218, 64);
            B_Input8.Name = "B_Input8";
            B_Input8.Size = new System.Drawing.Size(100, 40);
            B_Input8.TabIndex = 14;
            B_Input8.Text = "INPUT ８";
            B_Input8.UseVisualStyleBackColor = true;
            B_Input8.Click += B_Input8_Click;
            // 
            // B_Input7
            // 
            B_Input7.Location = new System.Drawing.Point(112, 64);
            B_Input7.Name = "B_Input7";
            B_Input7.Size = new System.Drawing.Size(100, 40);
            B_Input7.TabIndex = 13;
            B_Input7.Text = "INPUT ７";
            B_Input7.UseVisualStyleBackColor = true;
            B_Input7.Click += B_Input7_Click;
            // 
            // B_Input6
            // 
            B_Input6.Location = new System.Drawing.Point(6, 64);
            B_Input6.Name = "B_Input6";
            B_Input6.Size = new System.Drawing.Size(100, 40);
            B_Input6.TabIndex = 12;
            B_Input6.Text = "INPUT ６";
            B_Input6.UseVisualStyleBackColor = true;
            B_Input6.Click += B_Input6_Click;
            // 
            // B_Input5
            // 
            B_Input5.Location = new System.Drawing.Point(430, 18);
            B_Input5.Name = "B_Input5";
            B_Input5.Size = new System.Drawing.Size(100, 40);
            B_Input5.TabIndex = 11;
            B_Input5.Text = "INPUT ５";
            B_Input5.UseVisualStyleBackColor = true;
            B_Input5.Click += B_Input5_Click;
            // 
            // B_Input4
            // 
            B_Input4.Location = new System.Drawing.Point(324, 18);
            B_Input4.Name = "B_Input4";
            B_Input4.Size = new System.Drawing.Size(100, 40);
            B_Input4.TabIndex = 10;
            B_Input4.Text = "INPUT ４";
            B_Input4.UseVisualStyleBackColor = true;
            B_Input4.Click += B_Input4_Click;
            // 
            // B_Input3
            // 
            B_Input3.Location = new System.Drawing.Point(218, 18);
            B_Input3.Name = "B_Input3";
            B_Input3.Size = new System.Drawing.Size(100, 40);
            B_Input3.TabIndex = 9;
            B_Input3.Text = "INPUT ３";
            B_Input3.UseVisualStyleBackColor = true;
            B_Input3.Click += B_Input3_Click;
            // 
            // B_Input2
            // 
            B_Input2.Location = new System.Drawing.Point(112, 18);
            B_Input2.Name = "B_Input2";
            B_Input2.Size = new System.Drawing.Size(100, 40);
            B_Input2.TabIndex = 8;
            B_Input2.Text = "INPUT ２";
            B_Input2.UseVisualStyleBackColor = true;
            B_Input2.Click += B_Input2_Click;
            // 
            // B_Input1
            // 
            B_Input1.Location = new System.Drawing.Point(6, 18);
            B_Input1.Name = "B_Input1";
            B_Input1.Size = new System.Drawing.Size(100, 40);
            B_Input1.TabIndex = 7;
            B_Input1.Text = "INPUT １";
            B_Input1.UseVisualStyleBackColor = true;
            B_Input1.Click += B_Input1_Click;
            // 
            // CManualAction
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(565, 219);
            Controls.Add(groupBox3);
            Controls.Add(groupBox6);
            Controls.Add(groupBox2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CManualAction";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "手動操作";
            Shown += CManualAction_Shown;
            groupBox2.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button B_Power;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button B_音声ミュート;
        private System.Windows.Forms.Button B_映像音声ミュート;
        private System.Windows.Forms.Button B_映像ミュート;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button B_Input10;
        private System.Windows.Forms.Button B_Input9;
        private System.Windows.Forms.Button B_Input8;
        private System.Windows.Forms.Button B_Input7;
        private System.Windows.Forms.Button B_Input6;
        private System.Windows.Forms.Button B_Input5;
        private System.Windows.Forms.Button B_Input4;
        private System.Windows.Forms.Button B_Input3;
        private System.Windows.Forms.Button B_Input2;
        private System.Windows.Forms.Button B_Input1;
    }
}
