using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>
    /// バージョン情報画面 (各アプリは継承して PB_Icon とアイコンを設定する)
    /// </summary>
    public class CVersionDlg : Form
    {
        //----------------
        // メンバー変数
        //----------------
        protected PictureBox PB_Icon;
        private Label L_Name;
        private Label L_Version;
        private Label L_Date;
        private Label L_Copyright;
        /// <summary>
        /// Its DialogResult is OK and it is the AcceptButton, so a click or the Enter key closes
        /// the modal dialog without a Click handler.
        /// </summary>
        private Button B_OK;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CVersionDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 共有データを表示
        /// </summary>
        public void InitSet(CShareData ShareData)
        {
            L_Name.Text      = ShareData.Name;
            L_Version.Text   = "バージョン " + ShareData.Version;
            L_Date.Text      = "リリース日 " + ShareData.Date;
            L_Copyright.Text = "Copyright (C) " + ShareData.Year.ToString() + " All rights reserved.";
        }

        /// <summary>
        /// 取扱説明書を開く (プログラムと同じフォルダの 取扱説明書.html)
        /// </summary>
        public static void ViewManual()
        {
            ViewWebPage(Path.Combine(Application.StartupPath, "取扱説明書.html"));
        }

        /// <summary>
        /// 不具合報告ページを開く (製品コードとバージョンを付けてサポートサイトへ)
        /// </summary>
        public static void ErrorReportReq(CShareData ShareData)
        {
            // The configured address is used as a prefix, so it must end with a path separator.
            // Product code and version go into the query string as they are.
            ViewWebPage(CShareData.SupportWebAddress + "bugreport.html?product=" + ShareData.ProductCode + "&version=" + ShareData.Version);
        }

        /// <summary>
        /// アドレスや文書を既定のアプリ (ブラウザ) で開く。
        /// Mono (Linux) の Process.Start は既定のアプリを起動しないため、xdg-open に渡す
        /// </summary>
        public static void ViewWebPage(string Address)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Quoting keeps an address or path that contains spaces as one argument to
                // xdg-open.
                Process.Start("xdg-open", "\"" + Address + "\"");
            }
            else
            {
                Process.Start(Address);
            }
        }

        //----------------
        // InitializeComponent
        //----------------
        private void InitializeComponent()
        {
            this.PB_Icon = new PictureBox();
            this.L_Name = new Label();
            this.L_Version = new Label();
            this.L_Date = new Label();
            this.L_Copyright = new Label();
            this.B_OK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
            this.SuspendLayout();
            //
            // PB_Icon
            //
            this.PB_Icon.Location = new Point(12, 12);
            this.PB_Icon.Name = "PB_Icon";
            this.PB_Icon.Size = new Size(48, 48);
            this.PB_Icon.SizeMode = PictureBoxSizeMode.Zoom;
            this.PB_Icon.TabStop = false;
            //
            // L_Name
            //
            this.L_Name.AutoSize = true;
            this.L_Name.Location = new Point(72, 12);
            this.L_Name.Name = "L_Name";
            //
            // L_Version
            //
            this.L_Version.AutoSize = true;
            this.L_Version.Location = new Point(72, 34);
            this.L_Version.Name = "L_Version";
            //
            // L_Date
            //
            this.L_Date.AutoSize = true;
            this.L_Date.Location = new Point(72, 56);
            this.L_Date.Name = "L_Date";
            //
            // L_Copyright
            //
            this.L_Copyright.AutoSize = true;
            this.L_Copyright.Location = new Point(72, 78);
            this.L_Copyright.Name = "L_Copyright";
            //
            // B_OK
            //
            this.B_OK.DialogResult = DialogResult.OK;
            this.B_OK.Location = new Point(230, 12);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new Size(60, 23);
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            //
            // CVersionDlg
            //
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PB_Icon);
            this.Controls.Add(this.L_Name);
            this.Controls.Add(this.L_Version);
            this.Controls.Add(this.L_Date);
            this.Controls.Add(this.L_Copyright);
            this.Controls.Add(this.B_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "バージョン情報";
            ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
