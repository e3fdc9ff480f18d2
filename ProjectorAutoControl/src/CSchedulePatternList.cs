/*
 * Shows the registered schedule patterns in a dialog, where the user can add, edit, delete and
 * reorder them, and shows where each pattern is used. Every change is made directly on the shared
 * CAction lists. Selecting a row in the pattern grid calls DetailView, which fills the detail grid
 * with the pattern's timed actions and the usage grid with the projectors that reference the
 * pattern by name. Each editing step rebuilds the grids through ListView, so the grids always
 * match the lists. The form closes with OK only when something changed, and with Cancel otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DllProjectorCont;
using System.Drawing;

namespace プロジェクタ自動制御
{
    /// <summary>
    /// Modal dialog over CAction.SchedulePatternList; the three grids show the pattern list, the
    /// selected pattern's entries, and the places that use it.
    /// </summary>
    public class CSchedulePatternList : Form
    {
        /// <summary>
        /// Shared model whose SchedulePatternList and ProjectorList are read and changed in place;
        /// changes are visible to the caller whatever DialogResult is returned.
        /// </summary>
        private CAction Action;
        private DataGridView DGB_データ一覧;
        private Button B_追加;
        private DataGridViewTextBoxColumn C_Object;
        private Button B_OK;
        private Button B_変更;
        private Button B_削除;
        private DataGridView DGB_明細;
        private Label label1;
        private DataGridViewTextBoxColumn C_開始時刻;
        private DataGridViewTextBoxColumn C_指示;
        private DataGridView DGB_使用箇所;
        private Label label2;
        private Button B_Up;
        private Button B_Down;
        private DataGridViewTextBoxColumn C_Projector;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn C_Type;
        private Label label3;
        /// <summary>
        /// Set by any add, edit, delete or reorder, and by OK in a usage dialog; B_OK_Click turns
        /// it into the DialogResult.
        /// </summary>
        private bool DataUpdate = false;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CSchedulePatternList(CAction _Action)
        {
            // The grids are filled in the Shown handler, not here, so Action only has to be set
            // before the form is shown.
            InitializeComponent();

            Action = _Action;
        }

        private void CSchedulePatternList_Shown(object sender, EventArgs e)
        {
            // With null nothing matches by name, so ListView keeps idx 0 and selects the first
            // pattern, if there is one.
            ListView(null);
        }

        /// <summary>
        /// リストを再表示する
        /// </summary>
        /// <param name="SP">カレントにする対象</param>
        private void ListView(CSchedulePattern SP)
        {
            int idx = 0;
            string Selname = "";

            // Reselection goes by Name, not by reference, so a renamed or copied object is still
            // found; if several patterns share a name, the last one wins.
            if (SP != null)
            {
                Selname = SP.Name;
            }

            //　一旦カレントセルをnullに落とす
            DGB_明細.CurrentCell = null;
            // A stale usage row would make DetailView明細 render action text against a projector
            // from the previous pattern.
            DGB_使用箇所.CurrentCell = null;

            DGB_データ一覧.Rows.Clear();

            foreach (CSchedulePattern cSP in Action.SchedulePatternList)
            {
                DGB_データ一覧.Rows.Add(new object[] { cSP });
                if (cSP.Name == Selname)
                {
                    idx = DGB_データ一覧.Rows.Count - 1;
                }
            }
            // An empty list leaves Rows.Count at 0, so no current cell is set and DetailView does
            // nothing.
            if (DGB_データ一覧.Rows.Count > idx)
            {
                DGB_データ一覧.CurrentCell = DGB_データ一覧.Rows[idx].Cells[0];
            }

            // 情報詳細を再表示
            DetailView();
        }

        /// <summary>
        /// 選択されているスケジュールパターン情報の内容を表示するメソッド
        /// </summary>
        private void DetailView()
        {
            // SelectionChanged also fires during Rows.Clear and Rows.Add, so this can run with no
            // current cell, or (under Mono) a new row whose value is not set yet or while the form
            // is being disposed, and must then do nothing.
            if (DGB_データ一覧.CurrentCell != null && DGB_データ一覧.CurrentCell.Value != null && !Disposing)
            {
                CSchedulePattern SchedulePattern = (CSchedulePattern)DGB_データ一覧.CurrentCell.Value;

                // Clearing this first makes DetailView明細 render with PD null, because the usage
                // rows are about to be rebuilt for the newly selected pattern.
                DGB_使用箇所.CurrentCell = null;

                DetailView明細(SchedulePattern);
                DetailView使用箇所(SchedulePattern);

                // 使用されていない場合のみ削除可
                B_削除.Enabled = (DGB_使用箇所.Rows.Count == 0);
            }
        }

        /// <summary>
        /// 選択されているスケジュールパターン情報の内容を表示するメソッド
        /// </summary>
        private void DetailView明細()
        {
            // Called when a usage row is clicked; it redraws the entries of the selected pattern
            // using that row's projector data.
            if (DGB_データ一覧.CurrentCell != null)
            {
                CSchedulePattern SchedulePattern = (CSchedulePattern)DGB_データ一覧.CurrentCell.Value;

                DetailView明細(SchedulePattern);
            }
        }

        /// <summary>
        /// 選択されているスケジュールパターン情報の内容をDGBに表示します
        /// </summary>
        /// <param name="SchedulePattern">表示するスケジュールパターン</param>
        private void DetailView明細(CSchedulePattern SchedulePattern)
        {
            DGB_明細.Rows.Clear();

            // 対象プロジェクタが選択されているかを確認
            CProjectorData PD = null;
            if (DGB_使用箇所.CurrentCell != null)
            {
                // Cells["C_Projector"] holds the CProjector object added by DetailView使用箇所, and
                // its PD lets GetActionString word actions for that projector.
                CProjector PJ = (CProjector)DGB_使用箇所.CurrentRow.Cells["C_Projector"].Value;
                PD = PJ.PD;
            }
            foreach (CScheduleData SD in SchedulePattern.List)
            {
                // Rowを追加
                DGB_明細.Rows.Add(new object[] {
                    SD.Time.ToString("H : mm"),
                    SD.GetActionString(PD)
                });
            }
            DGB_明細.CurrentCell = null;
        }

        /// <summary>
        /// 選択されているスケジュールパターンの利用箇所
        /// </summary>
        private void DetailView使用箇所(CSchedulePattern SchedulePattern)
        {
            DGB_使用箇所.Rows.Clear();

            // Each projector adds up to three usage rows. The hidden C_Type value is 0 for
            // weekdays, 1 for special dates and 2 for the manual pattern, and the double-click
            // handler switches on it.
            foreach (CProjector PJ in Action.ProjectorList)
            {
                List<CSpecialScheduleData> lSpec = PJ.PD.SpecialScheduleDataList.List.FindAll(x => x.ScheduleName == SchedulePattern.Name);
                // . 曜日ごと
                {
                    string sWeek = "";
                    for (int i = 0; i < 7; i++)
                    {
                        // WeekSchedule holds a pattern name for each of the 7 day indexes, and
                        // matching days are joined with " , ", as in "A , B" for two days.
                        if (PJ.PD.WeekSchedule[i] == SchedulePattern.Name)
                        {
                            if (!String.IsNullOrEmpty(sWeek))
                            {
                                sWeek += " , ";
                            }
                            sWeek += CProjectorData.GetDayOfWeekString(i);
                        }
                    }
                    if (!String.IsNullOrEmpty(sWeek))
                    {
                        DGB_使用箇所.Rows.Add(new object[] { PJ, sWeek, 0 });
                    }
                }

                // . 特定日
                {
                    string sSpecial = "";
                    foreach (CSpecialScheduleData csp in lSpec)
                    {
                        if (!String.IsNullOrEmpty(sSpecial))
                        {
                            sSpecial += " , ";
                        }
                        // All special dates of this projector go into a single row, and "MM月dd日"
                        // leaves out the year.
                        sSpecial += csp.Time.ToString("MM月dd日");
                    }
                    if (!String.IsNullOrEmpty(sSpecial))
                    {
                        DGB_使用箇所.Rows.Add(new object[] { PJ, sSpecial, 1 });
                    }
                }

                // . 手動設定パターン
                if (!PJ.PD.AutoScheduleSelect && PJ.PD.TodaySchedule != null)
                {
                    if (PJ.PD.TodaySchedule.Name == SchedulePattern.Name)
                    {
                        DGB_使用箇所.Rows.Add(new object[] { PJ, "手動設定パターン", 2 });
                    }
                }
            }

            DGB_使用箇所.CurrentCell = null;
        }

        /// <summary>
        /// 追加ボタン　クリック
        /// </summary>
        private void B_追加_Click(object sender, EventArgs e)
        {
            // パターンを設定する画面を開く
            CSchedulePattern NewSchedule = new CSchedulePattern();
            // NewSchedule reaches Action.SchedulePatternList only when the dialog returns OK; on
            // cancel it is dropped.
            using (CSchedulePatternSet csps = new CSchedulePatternSet(Action, NewSchedule))
            {
                if (csps.ShowDialog() == DialogResult.OK)
                {
                    // スケジュールリストを追加
                    Action.SchedulePatternList.Add(NewSchedule);

                    ListView(NewSchedule);
                    DataUpdate = true;
                }
            }
        }

        private void B_変更_Click(object sender, EventArgs e)
        {
            変更Action();
        }

        private void 変更Action()
        {
            // Editing works only with exactly one selected row, and the row's C_Object value is
            // the CSchedulePattern instance held in the list.
            if (DGB_データ一覧.SelectedRows.Count == 1)
            {
                CSchedulePattern SchedulePattern = (CSchedulePattern)DGB_データ一覧.SelectedRows[0].Cells["C_Object"].Value;
                if (SchedulePattern != null)
                {
                    using (CSchedulePatternSet css = new CSchedulePatternSet(Action, SchedulePattern))
                    {
                        if (css.ShowDialog() == DialogResult.OK)
                        {
                            ListView(SchedulePattern);

                            DataUpdate = true;
                        }
                    }
                }
            }
        }

        private void B_削除_Click(object sender, EventArgs e)
        {
            if (DGB_データ一覧.SelectedRows.Count > 0)
            {
                int idx = 0;
                CSchedulePattern NextSP = null;
                // Each selected row that is not in use is removed from the pattern list by identity;
                // after the loop idx holds the list index of the last row removed, and NextSP is the
                // last row processed unless replaced below.
                foreach (DataGridViewRow DGR in DGB_データ一覧.SelectedRows)
                {
                    NextSP = (CSchedulePattern)DGR.Cells["C_Object"].Value;
                    // 使用されているパターンは削除しない
                    DetailView使用箇所(NextSP);
                    // A pattern with at least one usage row is skipped, so a multi-row delete
                    // removes only the unused patterns.
                    if (DGB_使用箇所.Rows.Count > 0) continue;

                    idx = Action.SchedulePatternList.IndexOf(NextSP);
                    Action.SchedulePatternList.RemoveAt(idx);

                    DataUpdate = true;
                }

                // カーソルを次に移動
                idx++;
                if (idx < DGB_データ一覧.Rows.Count)
                {
                    NextSP = (CSchedulePattern)DGB_データ一覧.Rows[idx].Cells["C_Object"].Value;
                }

                // リストを再表示
                ListView(NextSP);
            }
        }

        private void DGB_データ一覧_SelectionChanged(object sender, EventArgs e)
        {
            DetailView();
        }

        private void DGB_データ一覧_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double-click edits, and the handler also fires for header cells.
            if (e.Button == MouseButtons.Left)
            {
                B_変更_Click(null, null);
            }
        }

        private void DGB_明細_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!(e.RowIndex < 0))
            {
                B_変更_Click(null, null);
            }
        }

        private void DGB_使用箇所_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!(e.RowIndex < 0))
            {
                // Each case opens the editor for the kind of use recorded in the hidden C_Type
                // column.
                CSchedulePattern SchedulePattern = (CSchedulePattern)DGB_データ一覧.CurrentCell.Value;

                DataGridViewRow DGR = DGB_使用箇所.Rows[e.RowIndex];

                // The value is unboxed straight to int because DetailView使用箇所 stores it as an int
                // literal.
                int Type = (int)DGR.Cells["C_Type"].Value;
                CProjector PJ = (CProjector)DGR.Cells["C_Projector"].Value;

                // .種類ごとに移動先を設定
                switch (Type)
                {
                    case 0:     // 曜日ごと

                        using (CScheduleByWeekSet csbw = new CScheduleByWeekSet(Action, PJ))
                        {
                            if (csbw.ShowDialog() == DialogResult.OK)
                            {
                                DataUpdate = true;
                            }
                        }

                        break;

                    case 1:     // 特定日

                        using (CSpecialScheduleList csl = new CSpecialScheduleList(Action, PJ))
                        {
                            if (csl.ShowDialog() == DialogResult.OK)
                            {
                                DataUpdate = true;
                            }
                        }

                        break;

                    case 2:     // 手動設定パターン

                        using (CScheduleSel css = new CScheduleSel(Action, PJ))
                        {
                            if (css.ShowDialog() == DialogResult.OK)
                            {
                                DataUpdate = true;
                            }
                        }
                        break;
                }

                // Refresh afterwards, because the dialog may have moved the pattern's assignments
                // and so changed both the usage rows and whether delete is allowed.
                DetailView();

            }
        }

        private void B_Up_Click(object sender, EventArgs e)
        {
            if (DGB_データ一覧.SelectedRows.Count == 1)
            {
                CSchedulePattern SelSchedule = (CSchedulePattern)DGB_データ一覧.SelectedRows[0].Cells["C_Object"].Value;
                if (SelSchedule != null)
                {
                    // Moving means removing the pattern and inserting it one place earlier, and
                    // the pattern at index 0 stays where it is.
                    int idx = Action.SchedulePatternList.IndexOf(SelSchedule);
                    if (idx >= 1)
                    {
                        Action.SchedulePatternList.RemoveAt(idx);
                        Action.SchedulePatternList.Insert(idx - 1, SelSchedule);

                        ListView(SelSchedule);
                    }
                }

                // This is set whenever one row is selected, even when the pattern could not move.
                DataUpdate = true;
            }
        }

        private void B_Down_Click(object sender, EventArgs e)
        {
            if (DGB_データ一覧.SelectedRows.Count == 1)
            {
                CSchedulePattern SelSchedule = (CSchedulePattern)DGB_データ一覧.SelectedRows[0].Cells["C_Object"].Value;
                if (SelSchedule != null)
                {
                    int idx = Action.SchedulePatternList.IndexOf(SelSchedule);
                    // The last pattern is not moved, because idx+1 would fall outside the list.
                    if (idx < Action.SchedulePatternList.Count - 1)
                    {
                        Action.SchedulePatternList.RemoveAt(idx);
                        Action.SchedulePatternList.Insert(idx + 1, SelSchedule);

                        ListView(SelSchedule);
                    }
                }

                DataUpdate = true;
            }

        }

        /// <summary>
        /// ControlBox is false, so this button is how the dialog closes; setting DialogResult ends
        /// ShowDialog.
        /// </summary>
        private void B_OK_Click(object sender, EventArgs e)
        {
            if (DataUpdate)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void DGB_使用箇所_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DetailView明細();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, and base.Dispose runs in every
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGB_データ一覧 = new System.Windows.Forms.DataGridView();
            this.C_Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_追加 = new System.Windows.Forms.Button();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_変更 = new System.Windows.Forms.Button();
            this.B_削除 = new System.Windows.Forms.Button();
            this.DGB_明細 = new System.Windows.Forms.DataGridView();
            this.C_開始時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_指示 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.DGB_使用箇所 = new System.Windows.Forms.DataGridView();
            this.C_Projector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.B_Up = new System.Windows.Forms.Button();
            this.B_Down = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_データ一覧)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_明細)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_使用箇所)).BeginInit();
            this.SuspendLayout();
            // 
            // DGB_データ一覧
            // 
            this.DGB_データ一覧.AllowUserToAddRows = false;
            this.DGB_データ一覧.AllowUserToDeleteRows = false;
            this.DGB_データ一覧.AllowUserToResizeRows = false;
            this.DGB_データ一覧.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGB_データ一覧.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGB_データ一覧.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGB_データ一覧.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Object});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGB_データ一覧.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGB_データ一覧.Location = new System.Drawing.Point(12, 32);
            this.DGB_データ一覧.Name = "DGB_データ一覧";
            this.DGB_データ一覧.ReadOnly = true;
            this.DGB_データ一覧.RowHeadersVisible = false;
            this.DGB_データ一覧.RowTemplate.Height = 21;
            this.DGB_データ一覧.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGB_データ一覧.Size = new System.Drawing.Size(202, 515);
            this.DGB_データ一覧.TabIndex = 2;
            this.DGB_データ一覧.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGB_データ一覧_CellMouseDoubleClick);
            this.DGB_データ一覧.SelectionChanged += new System.EventHandler(this.DGB_データ一覧_SelectionChanged);
            // 
            // C_Object
            // 
            this.C_Object.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_Object.HeaderText = "パターン名";
            this.C_Object.Name = "C_Object";
            this.C_Object.ReadOnly = true;
            // 
            // B_追加
            // 
            this.B_追加.Location = new System.Drawing.Point(220, 53);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new System.Drawing.Size(64, 23);
            this.B_追加.TabIndex = 3;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new System.EventHandler(this.B_追加_Click);
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(599, 3);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(64, 23);
            this.B_OK.TabIndex = 1;
            this.B_OK.Text = "閉じる";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_変更
            // 
            this.B_変更.Location = new System.Drawing.Point(220, 82);
            this.B_変更.Name = "B_変更";
            this.B_変更.Size = new System.Drawing.Size(64, 23);
            this.B_変更.TabIndex = 5;
            this.B_変更.Text = "変更";
            this.B_変更.UseVisualStyleBackColor = true;
            this.B_変更.Click += new System.EventHandler(this.B_変更_Click);
            // 
            // B_削除
            // 
            this.B_削除.Location = new System.Drawing.Point(220, 111);
            this.B_削除.Name = "B_削除";
            this.B_削除.Size = new System.Drawing.Size(64, 23);
            this.B_削除.TabIndex = 6;
            this.B_削除.Text = "削除";
            this.B_削除.UseVisualStyleBackColor = true;
            this.B_削除.Click += new System.EventHandler(this.B_削除_Click);
            // 
            // DGB_明細
            // 
            this.DGB_明細.AllowUserToAddRows = false;
            this.DGB_明細.AllowUserToDeleteRows = false;
            this.DGB_明細.AllowUserToResizeRows = false;
            this.DGB_明細.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGB_明細.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGB_明細.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGB_明細.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_開始時刻,
            this.C_指示});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGB_明細.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGB_明細.Location = new System.Drawing.Point(302, 32);
            this.DGB_明細.Name = "DGB_明細";
            this.DGB_明細.ReadOnly = true;
            this.DGB_明細.RowHeadersVisible = false;
            this.DGB_明細.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.DGB_明細.RowTemplate.Height = 21;
            this.DGB_明細.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGB_明細.Size = new System.Drawing.Size(361, 334);
            this.DGB_明細.TabIndex = 7;
            this.DGB_明細.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGB_明細_CellMouseDoubleClick);
            // 
            // C_開始時刻
            // 
            this.C_開始時刻.HeaderText = "時刻";
            this.C_開始時刻.Name = "C_開始時刻";
            this.C_開始時刻.ReadOnly = true;
            this.C_開始時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_開始時刻.Width = 65;
            // 
            // C_指示
            // 
            this.C_指示.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_指示.HeaderText = "制御内容";
            this.C_指示.Name = "C_指示";
            this.C_指示.ReadOnly = true;
            this.C_指示.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(300, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "設定内容";
            // 
            // DGB_使用箇所
            // 
            this.DGB_使用箇所.AllowUserToAddRows = false;
            this.DGB_使用箇所.AllowUserToDeleteRows = false;
            this.DGB_使用箇所.AllowUserToResizeRows = false;
            this.DGB_使用箇所.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGB_使用箇所.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGB_使用箇所.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGB_使用箇所.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Projector,
            this.dataGridViewTextBoxColumn2,
            this.C_Type});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGB_使用箇所.DefaultCellStyle = dataGridViewCellStyle6;
            this.DGB_使用箇所.Location = new System.Drawing.Point(302, 394);
            this.DGB_使用箇所.Name = "DGB_使用箇所";
            this.DGB_使用箇所.ReadOnly = true;
            this.DGB_使用箇所.RowHeadersVisible = false;
            this.DGB_使用箇所.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.DGB_使用箇所.RowTemplate.Height = 21;
            this.DGB_使用箇所.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGB_使用箇所.Size = new System.Drawing.Size(361, 152);
            this.DGB_使用箇所.TabIndex = 9;
            this.DGB_使用箇所.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGB_使用箇所_CellMouseClick);
            this.DGB_使用箇所.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGB_使用箇所_CellMouseDoubleClick);
            // 
            // C_Projector
            // 
            this.C_Projector.HeaderText = "プロジェクタ";
            this.C_Projector.Name = "C_Projector";
            this.C_Projector.ReadOnly = true;
            this.C_Projector.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_Projector.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "設定箇所";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Type
            // 
            this.C_Type.HeaderText = "";
            this.C_Type.Name = "C_Type";
            this.C_Type.ReadOnly = true;
            this.C_Type.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 379);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "使用箇所";
            // 
            // B_Up
            // 
            this.B_Up.Location = new System.Drawing.Point(220, 194);
            this.B_Up.Name = "B_Up";
            this.B_Up.Size = new System.Drawing.Size(51, 23);
            this.B_Up.TabIndex = 11;
            this.B_Up.Text = "UP";
            this.B_Up.UseVisualStyleBackColor = true;
            this.B_Up.Click += new System.EventHandler(this.B_Up_Click);
            // 
            // B_Down
            // 
            this.B_Down.Location = new System.Drawing.Point(221, 223);
            this.B_Down.Name = "B_Down";
            this.B_Down.Size = new System.Drawing.Size(50, 23);
            this.B_Down.TabIndex = 12;
            this.B_Down.Text = "DOWN";
            this.B_Down.UseVisualStyleBackColor = true;
            this.B_Down.Click += new System.EventHandler(this.B_Down_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "登録済みパターン";
            // 
            // CSchedulePatternList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 558);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.B_Down);
            this.Controls.Add(this.B_Up);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DGB_使用箇所);
            this.Controls.Add(this.B_追加);
            this.Controls.Add(this.B_変更);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_削除);
            this.Controls.Add(this.DGB_データ一覧);
            this.Controls.Add(this.DGB_明細);
            this.Controls.Add(this.B_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CSchedulePatternList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パターンリスト";
            this.Shown += new System.EventHandler(this.CSchedulePatternList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGB_データ一覧)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_明細)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGB_使用箇所)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
