/*
 * A modal dialog for editing one schedule pattern, meaning its name and its list of timed entries.
 * The grid mirrors SchedulePattern.List: each row holds its entry object in the hidden C_Object
 * column. Each add, edit or delete changes the list first, and then View rebuilds every row from
 * it. List changes go straight into the pattern passed in, so Cancel does not undo them; only the
 * name is held back until OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public class CSchedulePatternSet : Form
    {
        CAction Action;
        readonly CSchedulePattern SchedulePattern;

        private DataGridView DGB_明細;
        private Button B_追加;
        private Button B_変更;
        private Button B_削除;
        private Button B_OK;
        private Label label1;
        private TextBox TB_Name;
        private Button B_Cancel;
        private DataGridViewTextBoxColumn C_Object;
        private DataGridViewTextBoxColumn C_時刻;
        private DataGridViewTextBoxColumn C_制御内容;
        private IContainer components = null;

        public CSchedulePatternSet(CAction _Action , CSchedulePattern _SchedulePattern)
        {
            InitializeComponent();
            this.Action = _Action;
            this.SchedulePattern = _SchedulePattern;
            // A null argument is replaced by a new empty pattern, so later code never needs a null
            // check.
            if(this.SchedulePattern == null)
            {
                this.SchedulePattern = new CSchedulePattern();
            }
        }

        private void CSchedulePatternSet_Shown(object sender, EventArgs e)
        {
            TB_Name.Text = this.SchedulePattern.Name;
            View();
        }

        private void View()
        {
            DGB_明細.Rows.Clear();
            foreach(CScheduleData scheduleData in this.SchedulePattern.List)
            {
                // Values follow column order: the entry itself, then the clock time, then the
                // action text. The format "H : mm" gives 9:05 as "9 : 05" and 13:30 as "13 : 30".
                DGB_明細.Rows.Add(new object[] { scheduleData, scheduleData.Time.ToString("H : mm"), scheduleData.GetActionString(null) });
            }
        }

        private void B_追加_Click(object sender, EventArgs e)
        {
            CScheduleData scheduleData = new CScheduleData();
            using (CScheduleAdd form = new CScheduleAdd(scheduleData))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The new entry joins the pattern only on OK; a cancelled dialog simply drops
                    // the object.
                    this.SchedulePattern.AddData(scheduleData);
                    View();
                }
            }
        }

        private void B_変更_Click(object sender, EventArgs e)
        {
            変更Action();
        }

        private void DGB_明細_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                変更Action();
            }
        }

        private void 変更Action()
        {
            // Editing needs exactly one selected row, so zero or several selected rows do nothing.
            if (DGB_明細.SelectedRows.Count == 1)
            {
                CScheduleData scheduleData = (CScheduleData)DGB_明細.SelectedRows[0].Cells["C_Object"].Value;
                if (scheduleData != null)
                {
                    // CScheduleAdd receives the live entry, so its changes go straight into the
                    // pattern and the entry is not re-added. A changed time is put back in time order.
                    using (CScheduleAdd form = new CScheduleAdd(scheduleData))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Comparing TimeOfDay ignores any date part, so entries are ordered by
                            // clock time alone. List.Sort is not stable, so entries with equal
                            // times may swap places.
                            this.SchedulePattern.List.Sort((a, b) => a.Time.TimeOfDay.CompareTo(b.Time.TimeOfDay));
                            View();
                        }
                    }
                }
            }
        }

        private void B_削除_Click(object sender, EventArgs e)
        {
            if (DGB_明細.SelectedRows.Count > 0)
            {
                // Removing entries from the list while looping is fine here, because the grid rows
                // are left untouched until View runs afterward.
                foreach(DataGridViewRow row in DGB_明細.SelectedRows)
                {
                    CScheduleData value = (CScheduleData)row.Cells["C_Object"].Value;
                    this.SchedulePattern.List.Remove(value);
                }
                View();
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // An empty name keeps the dialog open; setting DialogResult is what closes it.
            if(string.IsNullOrEmpty(TB_Name.Text))
            {
                MessageBox.Show("名称が未入力です。");
            }
            else
            {
                this.SchedulePattern.Name = TB_Name.Text;
                DialogResult = DialogResult.OK;
            }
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
        /// B_Cancel closes the form through its DialogResult property and has no click handler. The
        /// Shown and grid double-click handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.DGB_明細 = new DataGridView();
            this.C_Object = new DataGridViewTextBoxColumn();
            this.C_時刻 = new DataGridViewTextBoxColumn();
            this.C_制御内容 = new DataGridViewTextBoxColumn();
            this.B_追加 = new Button();
            this.B_変更 = new Button();
            this.B_削除 = new Button();
            this.B_OK = new Button();
            this.label1 = new Label();
            this.TB_Name = new TextBox();
            this.B_Cancel = new Button();
            ((ISupportInitialize)(this.DGB_明細)).BeginInit();
            this.SuspendLayout();
            // 
            // DGB_明細
            // 
            this.DGB_明細.AllowUserToAddRows = false;
            this.DGB_明細.AllowUserToDeleteRows = false;
            this.DGB_明細.AllowUserToResizeRows = false;
            this.DGB_明細.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.DGB_明細.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGB_明細.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGB_明細.Columns.AddRange(new DataGridViewColumn[] {
            this.C_Object,
            this.C_時刻,
            this.C_制御内容});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("ＭＳ Ｐゴシック", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.DGB_明細.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGB_明細.Location = new Point(12, 46);
            this.DGB_明細.Name = "DGB_明細";
            this.DGB_明細.ReadOnly = true;
            this.DGB_明細.RowHeadersVisible = false;
            this.DGB_明細.RowTemplate.Height = 21;
            this.DGB_明細.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DGB_明細.Size = new Size(367, 386);
            this.DGB_明細.TabIndex = 8;
            this.DGB_明細.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DGB_明細_CellMouseDoubleClick);
            // 
            // C_Object
            // 
            this.C_Object.HeaderText = "Object";
            this.C_Object.Name = "C_Object";
            this.C_Object.ReadOnly = true;
            this.C_Object.Visible = false;
            // 
            // C_時刻
            // 
            this.C_時刻.HeaderText = "時刻";
            this.C_時刻.Name = "C_時刻";
            this.C_時刻.ReadOnly = true;
            this.C_時刻.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.C_時刻.Width = 65;
            // 
            // C_制御内容
            // 
            this.C_制御内容.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.C_制御内容.HeaderText = "制御内容";
            this.C_制御内容.Name = "C_制御内容";
            this.C_制御内容.ReadOnly = true;
            this.C_制御内容.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // B_追加
            // 
            this.B_追加.Location = new Point(391, 89);
            this.B_追加.Name = "B_追加";
            this.B_追加.Size = new Size(64, 23);
            this.B_追加.TabIndex = 8;
            this.B_追加.Text = "追加";
            this.B_追加.UseVisualStyleBackColor = true;
            this.B_追加.Click += new EventHandler(this.B_追加_Click);
            // 
            // B_変更
            // 
            this.B_変更.Location = new Point(391, 118);
            this.B_変更.Name = "B_変更";
            this.B_変更.Size = new Size(64, 23);
            this.B_変更.TabIndex = 8;
            this.B_変更.Text = "変更";
            this.B_変更.UseVisualStyleBackColor = true;
            this.B_変更.Click += new EventHandler(this.B_変更_Click);
            // 
            // B_削除
            // 
            this.B_削除.Location = new Point(391, 147);
            this.B_削除.Name = "B_削除";
            this.B_削除.Size = new Size(64, 23);
            this.B_削除.TabIndex = 8;
            this.B_削除.Text = "削除";
            this.B_削除.UseVisualStyleBackColor = true;
            this.B_削除.Click += new EventHandler(this.B_削除_Click);
            // 
            // B_OK
            // 
            this.B_OK.Location = new Point(391, 5);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new Size(64, 23);
            this.B_OK.TabIndex = 1;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new EventHandler(this.B_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "パターン名：";
            // 
            // TB_Name
            // 
            this.TB_Name.Location = new Point(76, 9);
            this.TB_Name.Name = "TB_Name";
            this.TB_Name.Size = new Size(165, 19);
            this.TB_Name.TabIndex = 11;
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = DialogResult.Cancel;
            this.B_Cancel.Location = new Point(391, 34);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new Size(64, 23);
            this.B_Cancel.TabIndex = 12;
            this.B_Cancel.Text = "キャンセル";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // CSchedulePatternSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(465, 444);
            this.ControlBox = false;
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.TB_Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_削除);
            this.Controls.Add(this.DGB_明細);
            this.Controls.Add(this.B_変更);
            this.Controls.Add(this.B_追加);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CSchedulePatternSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "スケジュールパターン 登録/変更";
            this.Shown += new EventHandler(this.CSchedulePatternSet_Shown);
            ((ISupportInitialize)(this.DGB_明細)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
