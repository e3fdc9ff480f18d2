namespace プロジェクタ自動制御
{
    partial class CProjectorRegistDlg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_ProjectorList = new System.Windows.Forms.DataGridView();
            this.C_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Projector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_IPアドレス = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_ポート = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_ランプ警告時間 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_登録 = new System.Windows.Forms.Button();
            this.B_変更 = new System.Windows.Forms.Button();
            this.B_削除 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProjectorList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV_ProjectorList
            // 
            this.DGV_ProjectorList.AllowUserToAddRows = false;
            this.DGV_ProjectorList.AllowUserToDeleteRows = false;
            this.DGV_ProjectorList.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_ProjectorList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_ProjectorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_No,
            this.C_Projector,
            this.C_IPアドレス,
            this.C_ポート,
            this.C_ランプ警告時間});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_ProjectorList.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_ProjectorList.Location = new System.Drawing.Point(12, 12);
            this.DGV_ProjectorList.Name = "DGV_ProjectorList";
            this.DGV_ProjectorList.ReadOnly = true;
            this.DGV_ProjectorList.RowHeadersVisible = false;
            this.DGV_ProjectorList.RowTemplate.Height = 21;
            this.DGV_ProjectorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_ProjectorList.Size = new System.Drawing.Size(501, 478);
            this.DGV_ProjectorList.TabIndex = 4;
            this.DGV_ProjectorList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGV_ProjectorList_CellMouseDoubleClick);
            // 
            // C_No
            // 
            this.C_No.HeaderText = "No.";
            this.C_No.Name = "C_No";
            this.C_No.ReadOnly = true;
            this.C_No.Width = 40;
            // 
            // C_Projector
            // 
            this.C_Projector.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_Projector.HeaderText = "プロジェクタ";
            this.C_Projector.Name = "C_Projector";
            this.C_Projector.ReadOnly = true;
            // 
            // C_IPアドレス
            // 
            this.C_IPアドレス.HeaderText = "IPアドレス";
            this.C_IPアドレス.Name = "C_IPアドレス";
            this.C_IPアドレス.ReadOnly = true;
            // 
            // C_ポート
            // 
            this.C_ポート.HeaderText = "ポート";
            this.C_ポート.Name = "C_ポート";
            this.C_ポート.ReadOnly = true;
            this.C_ポート.Width = 70;
            // 
            // C_ランプ警告時間
            // 
            this.C_ランプ警告時間.HeaderText = "ランプ警告時間";
            this.C_ランプ警告時間.Name = "C_ランプ警告時間";
            this.C_ランプ警告時間.ReadOnly = true;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(531, 12);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 0;
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_登録
            // 
            this.B_登録.Location = new System.Drawing.Point(531, 75);
            this.B_登録.Name = "B_登録";
            this.B_登録.Size = new System.Drawing.Size(75, 23);
            this.B_登録.TabIndex = 5;
            this.B_登録.Text = "登録";
            this.B_登録.UseVisualStyleBackColor = true;
            this.B_登録.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // B_変更
            // 
            this.B_変更.Location = new System.Drawing.Point(531, 104);
            this.B_変更.Name = "B_変更";
            this.B_変更.Size = new System.Drawing.Size(75, 23);
            this.B_変更.TabIndex = 6;
            this.B_変更.Text = "変更";
            this.B_変更.UseVisualStyleBackColor = true;
            this.B_変更.Click += new System.EventHandler(this.B_変更_Click);
            // 
            // B_削除
            // 
            this.B_削除.Location = new System.Drawing.Point(531, 133);
            this.B_削除.Name = "B_削除";
            this.B_削除.Size = new System.Drawing.Size(75, 23);
            this.B_削除.TabIndex = 7;
            this.B_削除.Text = "削除";
            this.B_削除.UseVisualStyleBackColor = true;
            this.B_削除.Click += new System.EventHandler(this.B_削除_Click);
            // 
            // CProjectorRegistDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 502);
            this.ControlBox = false;
            this.Controls.Add(this.B_削除);
            this.Controls.Add(this.B_変更);
            this.Controls.Add(this.B_登録);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.DGV_ProjectorList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CProjectorRegistDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロジェクタリスト";
            this.Shown += new System.EventHandler(this.CProjectorRegistDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProjectorList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView DGV_ProjectorList;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_登録;
        private System.Windows.Forms.Button B_変更;
        private System.Windows.Forms.Button B_削除;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Projector;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_IPアドレス;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ポート;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ランプ警告時間;
    }
}
