namespace プロジェクタ自動制御
{
    partial class CMainForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.ファイルEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アプリケーションの終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクタPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.パターン設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.週間スケジュール設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.特定日設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取扱説明書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.サポートページToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンアップチェックToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不具合報告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DGV_ProjectorList = new System.Windows.Forms.DataGridView();
            this.C_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Projector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_自動 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_スケジュール = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_種別 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_電源 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Mute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Lamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMS_Mouse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_週間スケジュール設定変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_特定日設定 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProjectorList)).BeginInit();
            this.CMS_Mouse.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルEToolStripMenuItem,
            this.プロジェクタPToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(764, 24);
            this.MainMenu.TabIndex = 3;
            this.MainMenu.Text = "MENU";
            // 
            // ファイルEToolStripMenuItem
            // 
            this.ファイルEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.アプリケーションの終了ToolStripMenuItem});
            this.ファイルEToolStripMenuItem.Name = "ファイルEToolStripMenuItem";
            this.ファイルEToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ファイルEToolStripMenuItem.Text = "ファイル(&E)";
            // 
            // アプリケーションの終了ToolStripMenuItem
            // 
            this.アプリケーションの終了ToolStripMenuItem.Name = "アプリケーションの終了ToolStripMenuItem";
            this.アプリケーションの終了ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.アプリケーションの終了ToolStripMenuItem.Text = "アプリケーションの終了";
            this.アプリケーションの終了ToolStripMenuItem.Click += new System.EventHandler(this.アプリケーションの終了ToolStripMenuItem_Click);
            // 
            // プロジェクタPToolStripMenuItem
            // 
            this.プロジェクタPToolStripMenuItem.Name = "プロジェクタPToolStripMenuItem";
            this.プロジェクタPToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.プロジェクタPToolStripMenuItem.Text = "プロジェクタ(&P)";
            this.プロジェクタPToolStripMenuItem.Click += new System.EventHandler(this.プロジェクタPToolStripMenuItem_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.パターン設定ToolStripMenuItem,
            this.週間スケジュール設定ToolStripMenuItem,
            this.特定日設定ToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.設定SToolStripMenuItem.Text = "スケジュール(&S)";
            // 
            // パターン設定ToolStripMenuItem
            // 
            this.パターン設定ToolStripMenuItem.Name = "パターン設定ToolStripMenuItem";
            this.パターン設定ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.パターン設定ToolStripMenuItem.Text = "パターン設定";
            this.パターン設定ToolStripMenuItem.Click += new System.EventHandler(this.パターン設定ToolStripMenuItem_Click);
            // 
            // 週間スケジュール設定ToolStripMenuItem
            // 
            this.週間スケジュール設定ToolStripMenuItem.Name = "週間スケジュール設定ToolStripMenuItem";
            this.週間スケジュール設定ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.週間スケジュール設定ToolStripMenuItem.Text = "週間設定";
            this.週間スケジュール設定ToolStripMenuItem.Click += new System.EventHandler(this.週間スケジュール設定ToolStripMenuItem_Click);
            // 
            // 特定日設定ToolStripMenuItem
            // 
            this.特定日設定ToolStripMenuItem.Name = "特定日設定ToolStripMenuItem";
            this.特定日設定ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.特定日設定ToolStripMenuItem.Text = "特定日設定";
            this.特定日設定ToolStripMenuItem.Click += new System.EventHandler(this.特定日設定ToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem,
            this.取扱説明書ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.サポートページToolStripMenuItem,
            this.バージョンアップチェックToolStripMenuItem,
            this.不具合報告ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // 取扱説明書ToolStripMenuItem
            // 
            this.取扱説明書ToolStripMenuItem.Name = "取扱説明書ToolStripMenuItem";
            this.取扱説明書ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.取扱説明書ToolStripMenuItem.Text = "取扱説明書";
            this.取扱説明書ToolStripMenuItem.Click += new System.EventHandler(this.取扱説明書ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
            // 
            // サポートページToolStripMenuItem
            // 
            this.サポートページToolStripMenuItem.Name = "サポートページToolStripMenuItem";
            this.サポートページToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.サポートページToolStripMenuItem.Text = "サポートページ";
            this.サポートページToolStripMenuItem.Click += new System.EventHandler(this.サポートページToolStripMenuItem_Click);
            // 
            // バージョンアップチェックToolStripMenuItem
            // 
            this.バージョンアップチェックToolStripMenuItem.Name = "バージョンアップチェックToolStripMenuItem";
            this.バージョンアップチェックToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.バージョンアップチェックToolStripMenuItem.Text = "バージョンアップチェック";
            this.バージョンアップチェックToolStripMenuItem.Click += new System.EventHandler(this.バージョンアップチェックToolStripMenuItem_Click);
            // 
            // 不具合報告ToolStripMenuItem
            // 
            this.不具合報告ToolStripMenuItem.Name = "不具合報告ToolStripMenuItem";
            this.不具合報告ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.不具合報告ToolStripMenuItem.Text = "不具合報告";
            this.不具合報告ToolStripMenuItem.Click += new System.EventHandler(this.不具合報告ToolStripMenuItem_Click);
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
            this.C_自動,
            this.C_スケジュール,
            this.C_種別,
            this.C_電源,
            this.C_Input,
            this.C_Mute,
            this.C_Lamp});
            this.DGV_ProjectorList.ContextMenuStrip = this.CMS_Mouse;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_ProjectorList.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_ProjectorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_ProjectorList.Location = new System.Drawing.Point(0, 24);
            this.DGV_ProjectorList.Name = "DGV_ProjectorList";
            this.DGV_ProjectorList.ReadOnly = true;
            this.DGV_ProjectorList.RowHeadersVisible = false;
            this.DGV_ProjectorList.RowTemplate.Height = 21;
            this.DGV_ProjectorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_ProjectorList.Size = new System.Drawing.Size(764, 472);
            this.DGV_ProjectorList.TabIndex = 10;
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
            this.C_Projector.HeaderText = "プロジェクタ";
            this.C_Projector.Name = "C_Projector";
            this.C_Projector.ReadOnly = true;
            this.C_Projector.Width = 176;
            // 
            // C_自動
            // 
            this.C_自動.HeaderText = "自動";
            this.C_自動.Name = "C_自動";
            this.C_自動.ReadOnly = true;
            this.C_自動.Width = 35;
            // 
            // C_スケジュール
            // 
            this.C_スケジュール.HeaderText = "スケジュール";
            this.C_スケジュール.Name = "C_スケジュール";
            this.C_スケジュール.ReadOnly = true;
            this.C_スケジュール.Width = 180;
            // 
            // C_種別
            // 
            this.C_種別.HeaderText = "種別";
            this.C_種別.Name = "C_種別";
            this.C_種別.ReadOnly = true;
            this.C_種別.Width = 50;
            // 
            // C_電源
            // 
            this.C_電源.HeaderText = "電源";
            this.C_電源.Name = "C_電源";
            this.C_電源.ReadOnly = true;
            this.C_電源.Width = 70;
            // 
            // C_Input
            // 
            this.C_Input.HeaderText = "INPUT";
            this.C_Input.Name = "C_Input";
            this.C_Input.ReadOnly = true;
            this.C_Input.Width = 70;
            // 
            // C_Mute
            // 
            this.C_Mute.HeaderText = "MUTE";
            this.C_Mute.Name = "C_Mute";
            this.C_Mute.ReadOnly = true;
            this.C_Mute.Width = 70;
            // 
            // C_Lamp
            // 
            this.C_Lamp.HeaderText = "ランプ警告";
            this.C_Lamp.Name = "C_Lamp";
            this.C_Lamp.ReadOnly = true;
            this.C_Lamp.Width = 70;
            // 
            // CMS_Mouse
            // 
            this.CMS_Mouse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_週間スケジュール設定変更,
            this.TSMI_特定日設定});
            this.CMS_Mouse.Name = "CMS_Mouse";
            this.CMS_Mouse.Size = new System.Drawing.Size(209, 48);
            // 
            // TSMI_週間スケジュール設定変更
            // 
            this.TSMI_週間スケジュール設定変更.Name = "TSMI_週間スケジュール設定変更";
            this.TSMI_週間スケジュール設定変更.Size = new System.Drawing.Size(208, 22);
            this.TSMI_週間スケジュール設定変更.Text = "週間スケジュール 設定/変更";
            this.TSMI_週間スケジュール設定変更.Click += new System.EventHandler(this.TSMI_週間スケジュール変更_Click);
            // 
            // TSMI_特定日設定
            // 
            this.TSMI_特定日設定.Name = "TSMI_特定日設定";
            this.TSMI_特定日設定.Size = new System.Drawing.Size(208, 22);
            this.TSMI_特定日設定.Text = "特定日 設定変更";
            this.TSMI_特定日設定.Click += new System.EventHandler(this.TSMI_特定日追加_Click);
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 496);
            this.Controls.Add(this.DGV_ProjectorList);
            this.Controls.Add(this.MainMenu);
            this.Name = "CMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "プロジェクタ自動制御";
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.Shown += new System.EventHandler(this.CMainForm_Shown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProjectorList)).EndInit();
            this.CMS_Mouse.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem ファイルEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アプリケーションの終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取扱説明書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem サポートページToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョンアップチェックToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 不具合報告ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem パターン設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 週間スケジュール設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 特定日設定ToolStripMenuItem;
        private System.Windows.Forms.DataGridView DGV_ProjectorList;
        private System.Windows.Forms.ToolStripMenuItem プロジェクタPToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip CMS_Mouse;
        private System.Windows.Forms.ToolStripMenuItem TSMI_週間スケジュール設定変更;
        private System.Windows.Forms.ToolStripMenuItem TSMI_特定日設定;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Projector;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_自動;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_スケジュール;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_種別;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_電源;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Input;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Mute;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Lamp;
    }
}
