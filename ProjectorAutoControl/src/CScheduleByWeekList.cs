/*
 * Lists every projector in Action.ProjectorList in a read-only grid, one row each, with a running
 * number, the projector object and seven WeekSchedule entries. A double-click on a row, or the
 * 設定・変更 button with exactly one row selected, opens CScheduleByWeekSet modally for that projector.
 * The grid is rebuilt from the shared CAction only when that dialog returns OK. The form keeps no
 * schedule data of its own; edits go through the CAction and projector objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CScheduleByWeekList : Form
    {
        #region メンバー変数
        //----------------
        // メンバー変数
        //----------------
        private CAction       Action;           // アクション

        private DataGridView  DGV_ProjectorList;
        private DataGridViewTextBoxColumn C_No;
        /// <summary>
        /// Holds the CProjector object itself, so the grid shows its text form and the handlers
        /// cast the cell value back to CProjector.
        /// </summary>
        private DataGridViewTextBoxColumn C_Projector;
        /// <summary>
        /// Column order Sunday to Saturday matches WeekSchedule indexes 0 to 6 as filled in Review.
        /// </summary>
        private DataGridViewTextBoxColumn C_日曜日;
        private DataGridViewTextBoxColumn C_月曜日;
        private DataGridViewTextBoxColumn C_火曜日;
        private DataGridViewTextBoxColumn C_水曜日;
        private DataGridViewTextBoxColumn C_木曜日;
        private DataGridViewTextBoxColumn C_金曜日;
        private DataGridViewTextBoxColumn C_土曜日;
        private Button B_OK;
        private Button B_設定変更;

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
        public CScheduleByWeekList(CAction _Action)
        {
            //
            // Windows フォーム デザイナで必要です。
            //
            InitializeComponent();
            // Assigned after InitializeComponent, but before Load can run Review, which
            // dereferences it.
            Action = _Action;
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
        private void CScheduleByWeekList_Load(object sender, EventArgs e)
        {
            Review();
        }

        /// <summary>
        /// 再表示
        /// </summary>
        private void Review()
        {
            // Row numbers start at 1: the first projector gets 1, the second 2.
            int No=0;

            //--------------------
            // プロジェクタ一覧
            //--------------------
            DGV_ProjectorList.Rows.Clear();
            // An empty projector list leaves the grid empty.
            foreach (CProjector PJ in Action.ProjectorList)
            {
                No++;
                // Values go in column order, so WeekSchedule must have at least seven entries, or
                // indexing throws.
                DGV_ProjectorList.Rows.Add(No,PJ,PJ.PD.WeekSchedule[0],PJ.PD.WeekSchedule[1],PJ.PD.WeekSchedule[2],PJ.PD.WeekSchedule[3],PJ.PD.WeekSchedule[4],PJ.PD.WeekSchedule[5],PJ.PD.WeekSchedule[6]);
            }
        }

        /// <summary>
        /// プロジェクタをダブルクリックした場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_ProjectorList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which has no projector.
            if (e.RowIndex < 0) { return;}
            // The cell is found by the column name "C_Projector"; renaming that column breaks this
            // lookup and the one in the button handler.
            CProjector PJ = (CProjector)DGV_ProjectorList.Rows[e.RowIndex].Cells["C_Projector"].Value;

            ScheduleByWeekSet(PJ);

        }

        /// <summary>
        /// 設定・変更ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_設定変更_Click(object sender, EventArgs e)
        {
            // With several rows selected, or none, the button does nothing.
            if (DGV_ProjectorList.SelectedRows.Count != 1) { return; }
            CProjector PJ = (CProjector)DGV_ProjectorList.SelectedRows[0].Cells["C_Projector"].Value;
            ScheduleByWeekSet(PJ);
        }

        /// <summary>
        /// 週間スケジュールの編集
        /// </summary>
        /// <param name="Projector">プロジェクタ</param>
        private void ScheduleByWeekSet(CProjector Projector)
        {
            // The using block disposes the edit dialog once it closes.
            using (CScheduleByWeekSet Win = new CScheduleByWeekSet(Action,Projector))
            {
                if (Win.ShowDialog() == DialogResult.OK)
                {
                    // On Cancel the grid is left as it was.
                    Review();
                }
            }

        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        #region InitializeComponent
        //----------------
        // InitializeComponent 
        //----------------

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_ProjectorList = new System.Windows.Forms.DataGridView();
            this.C_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Projector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_日曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_月曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_火曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_水曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_木曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_金曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_土曜日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_設定変更 = new System.Windows.Forms.Button();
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
            this.C_日曜日,
            this.C_月曜日,
            this.C_火曜日,
            this.C_水曜日,
            this.C_木曜日,
            this.C_金曜日,
            this.C_土曜日});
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
            this.DGV_ProjectorList.Size = new System.Drawing.Size(861, 454);
            this.DGV_ProjectorList.TabIndex = 12;
            this.DGV_ProjectorList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_ProjectorList_CellDoubleClick);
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
            // C_日曜日
            // 
            this.C_日曜日.HeaderText = "日曜日";
            this.C_日曜日.Name = "C_日曜日";
            this.C_日曜日.ReadOnly = true;
            this.C_日曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_月曜日
            // 
            this.C_月曜日.HeaderText = "月曜日";
            this.C_月曜日.Name = "C_月曜日";
            this.C_月曜日.ReadOnly = true;
            this.C_月曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_火曜日
            // 
            this.C_火曜日.HeaderText = "火曜日";
            this.C_火曜日.Name = "C_火曜日";
            this.C_火曜日.ReadOnly = true;
            this.C_火曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_水曜日
            // 
            this.C_水曜日.HeaderText = "水曜日";
            this.C_水曜日.Name = "C_水曜日";
            this.C_水曜日.ReadOnly = true;
            this.C_水曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_木曜日
            // 
            this.C_木曜日.HeaderText = "木曜日";
            this.C_木曜日.Name = "C_木曜日";
            this.C_木曜日.ReadOnly = true;
            this.C_木曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_金曜日
            // 
            this.C_金曜日.HeaderText = "金曜日";
            this.C_金曜日.Name = "C_金曜日";
            this.C_金曜日.ReadOnly = true;
            this.C_金曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // C_土曜日
            // 
            this.C_土曜日.HeaderText = "土曜日";
            this.C_土曜日.Name = "C_土曜日";
            this.C_土曜日.ReadOnly = true;
            this.C_土曜日.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(885, 12);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 13;
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            // 
            // B_設定変更
            // 
            this.B_設定変更.Location = new System.Drawing.Point(885, 64);
            this.B_設定変更.Name = "B_設定変更";
            this.B_設定変更.Size = new System.Drawing.Size(75, 23);
            this.B_設定変更.TabIndex = 14;
            this.B_設定変更.Text = "設定・変更";
            this.B_設定変更.UseVisualStyleBackColor = true;
            this.B_設定変更.Click += new System.EventHandler(this.B_設定変更_Click);
            // 
            // CScheduleByWeekList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 478);
            this.ControlBox = false;
            this.Controls.Add(this.B_設定変更);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.DGV_ProjectorList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CScheduleByWeekList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "週間スケジュールリスト";
            this.Load += new System.EventHandler(this.CScheduleByWeekList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ProjectorList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
