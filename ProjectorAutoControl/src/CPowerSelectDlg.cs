/*
 * Three-button modal dialog with no control box: ON returns DialogResult.Yes, OFF returns No and
 * キャンセル returns Cancel. There are no click handlers, so the result comes only from each button's
 * DialogResult property, and the caller reads it from ShowDialog.
 */
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    /// <summary>
    /// Callers must compare the ShowDialog result against Yes/No, not OK, because no button returns
    /// OK.
    /// </summary>
    public class CPowerSelectDlg : Form

    {

        #region メンバー変数
        //----------------
        // メンバー変数
        //----------------

        private Button B_ON;
        private Button B_OFF;
        private Button B_Cancel;

        #region ユーザ・コンポーネント
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it.
        /// </summary>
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
        public CPowerSelectDlg()
        {
            //
            // Windows フォーム デザイナで必要です。
            //
            InitializeComponent();

        }
        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region イベント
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
            this.B_ON = new System.Windows.Forms.Button();
            this.B_OFF = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // B_ON
            // 
            this.B_ON.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.B_ON.Location = new System.Drawing.Point(12, 12);
            this.B_ON.Name = "B_ON";
            this.B_ON.Size = new System.Drawing.Size(75, 23);
            this.B_ON.TabIndex = 0;
            this.B_ON.Text = "ON";
            this.B_ON.UseVisualStyleBackColor = true;
            // 
            // B_OFF
            // 
            this.B_OFF.DialogResult = System.Windows.Forms.DialogResult.No;
            this.B_OFF.Location = new System.Drawing.Point(93, 12);
            this.B_OFF.Name = "B_OFF";
            this.B_OFF.Size = new System.Drawing.Size(75, 23);
            this.B_OFF.TabIndex = 1;
            this.B_OFF.Text = "OFF";
            this.B_OFF.UseVisualStyleBackColor = true;
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(174, 12);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 2;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CPowerSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 45);
            this.ControlBox = false;
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OFF);
            this.Controls.Add(this.B_ON);
            this.Name = "CPowerSelectDlg";
            this.Text = "電源制御";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
