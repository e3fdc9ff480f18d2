/*
 * Lets the user view, add, edit and delete the special-date schedules of a projector picked from
 * Action.ProjectorList. When the form is shown, Init fills the combo and preselects PJ, and
 * ListView rebuilds the grid from the selected projector's PD.SpecialScheduleDataList. Each row
 * keeps its CSpecialScheduleData object in the C_Object cell, and the edit and delete handlers
 * read it back from there. Add and edit open CSpecialScheduleSet modally and redraw only on OK,
 * while delete removes entries from the list directly. PJ is shared state: every ListView call
 * with a selection overwrites it with the combo's item.
 */
#nullable disable
using System;
using System.Drawing;
using System.Windows.Forms;

namespace プロジェクタ自動制御;

/// <summary>特定日スケジュールのリスト設定画面</summary>
public class CSpecialScheduleList : Form
{
    /// <summary>
    /// Supplies the projector list for the combo and is passed on to every CSpecialScheduleSet
    /// dialog.
    /// </summary>
    CAction Action;

    /// <summary>プロジェクタ</summary>
    CProjector PJ;

    /// <summary>
    /// Holds three columns: the date text, a "○" every-year mark, and the schedule object itself,
    /// which is read back through Cells["C_Object"].
    /// </summary>
    private DataGridView DGB_データ一覧;
    private Button B_削除;
    private Button B_変更;
    private Button B_追加;
    private Button B_OK;
    private Label label1;
    private ComboBox CB_Projector;
    private DataGridViewTextBoxColumn C_日付;
    private DataGridViewTextBoxColumn C_毎年;
    private DataGridViewTextBoxColumn C_Object;
    /// <summary>
    /// Never assigned in this class, so the null check in Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>初期化</summary>
    public CSpecialScheduleList(CAction _Action, CProjector _PJ)
    {
        this.InitializeComponent();
        this.Action = _Action;
        // PJ may be null; the Shown handler then leaves the combo enabled so the user must choose
        // a projector before Add works.
        this.PJ = _PJ;

    }//CSpecialScheduleList()

    /// <summary>表示</summary>
    private void CSpecialScheduleList_Shown(object sender, EventArgs e)
    {
        // 初期化
        this.Init();

        // 特定日スケジュールの一覧表示
        this.ListView();


        // PJが指定されているときはComboを触らせない
        this.CB_Projector.Enabled = (this.PJ == null);

    }//CSpecialScheduleList_Shown()

    /// <summary>初期化</summary>
    private void Init()
    {
        // ---------
        // Combo
        this.CB_Projector.Items.Clear();

        // Projectorのリスト
        foreach (CProjector x in this.Action.ProjectorList)
        {
            // The combo holds the CProjector objects themselves, so ListView can cast SelectedItem
            // straight back.
            this.CB_Projector.Items.Add(x);
        }//foreach()

        // 指定Projectorを設定
        this.CB_Projector.SelectedItem = this.PJ;

    }//Init()

    /// <summary>Projector選択Change</summary>
    private void CB_Projector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // 特定日スケジュールの一覧表示
        this.ListView();

    }//CB_Projector_SelectedIndexChanged():

    /// <summary>特定日スケジュールの一覧表示</summary>
    private void ListView()
    {
        // 一覧のクリア
        this.DGB_データ一覧.Rows.Clear();

        // Projector選択済
        if (this.CB_Projector.SelectedItem != null)
        {
            //Projector設定
            this.PJ = (CProjector)this.CB_Projector.SelectedItem;

            // スケジュールの表示
            foreach (CSpecialScheduleData x in this.PJ.PD.SpecialScheduleDataList.List)
            {
                // Every-year rows show only "MM/dd" because the year is irrelevant; other rows
                // show "yyyy/MM/dd" and an empty mark cell.
                if (x.EveryYear == true)
                {
                    //一覧追加
                    this.DGB_データ一覧.Rows.Add(x.Time.ToString("MM/dd"), "○", x);
                }
                else //毎年无し
                {
                    //一覧追加
                    this.DGB_データ一覧.Rows.Add(x.Time.ToString("yyyy/MM/dd"), "", x);
                }

            }//foreach()


            // 一覧のフォーカス外し
            this.DGB_データ一覧.CurrentCell = null;

        }//if (CB_Projector.SelectedItem != null)

    }//ListView()

    // ================================================================
    // ボタン処理
    // ================================================================

    /// <summary>追加</summary>
    private void B_追加_Click(object sender, EventArgs e)
    {
        // Projector選択無しのときは取り消し
        if (this.PJ == null)
        {
            // メッセージBOXの表示
            MessageBox.Show("プロジェクタを選択してください。");

            // 取り消し
            return;

        }//if (this.PJ == null)

        // 特定日スケジュール設定画面表示
        using (CSpecialScheduleSet f = new CSpecialScheduleSet(this.Action, this.PJ, null))
        {
            // ダイアログ表示
            if (f.ShowDialog() == DialogResult.OK)
            {
                // 一覧表示更新
                this.ListView();

            }//if (f.ShowDialog() == DialogResult.OK)

        }//using(CSpecialScheduleSet f=new CSpecialScheduleSet(this.Action, this.PJ, null))

    }//B_追加_Click():

    /// <summary>変更</summary>
    private void B_変更_Click(object sender, EventArgs e)
    {
        // 変更処理
        this.変更Action();

    }//B_変更_Click()

    /// <summary>削除</summary>
    private void B_削除_Click(object sender, EventArgs e)
    {
        // Removal only changes the data list, and the grid rows stay untouched until ListView
        // runs, so SelectedRows indexes stay valid during the loop. With no projector chosen the
        // grid is empty, so the early return above fires before PJ is used.
        int I;
        CSpecialScheduleData 特定日;

        // 1つでも選択されていなかったら取り消し
        if (this.DGB_データ一覧.SelectedRows.Count <= 0) return;

        // 選択されている行文のループ
        for (I = 0; I < this.DGB_データ一覧.SelectedRows.Count; I++)
        {
            // スケジュールクラスの取り出し
            特定日 = (CSpecialScheduleData)this.DGB_データ一覧.SelectedRows[I].Cells["C_Object"].Value;

            // スケジュールクラスの削除
            this.PJ.PD.SpecialScheduleDataList.List.Remove(特定日);

        }//for(I=0; I<DGB_データ一覧.SelectedRows.Count; I++)

        // 特定日スケジュールリストの表示
        this.ListView();

    }//B_削除_Click()

    /// <summary>データ一覧をダブルクリック</summary>
    private void DGB_データ一覧_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // 左クリックのみ変更対応
        if (e.Button == MouseButtons.Left)
        {
            // 変更Action
            this.変更Action();

        }//if(e.Button==MouseButtons.Left)

    }//DGB_データ一覧_CellMouseDoubleClick():


    /// <summary>スケジュール変更Action</summary>
    private void 変更Action()
    {
        // 1つだけ選択されていなかったら取り消し
        if (this.DGB_データ一覧.SelectedRows.Count != 1) return;

        // スケジュールの取り出し
        CSpecialScheduleData item = (CSpecialScheduleData)this.DGB_データ一覧.SelectedRows[0].Cells["C_Object"].Value;
        // Guards against a row whose object cell is empty.
        if (item == null) return;

        //ダイアログ表示
        using (CSpecialScheduleSet f = new CSpecialScheduleSet(this.Action, this.PJ, item))
        {
            // On cancel the grid is left as it is.
            if (f.ShowDialog() == DialogResult.OK)
            {
                //一覧表示
                this.ListView();

            }//if(f.ShowDialog()==DialogResult.OK)

        }//using(CSpecialScheduleSet f=new CSpecialScheduleSet(this.Action, this.PJ, item))

    }//変更Action()

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    protected override void Dispose(bool disposing)
    {
        // Follows the standard Form dispose pattern: components are released only on an explicit
        // dispose, then the base form cleans up.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);

    }//Dispose()

    /// <summary>画面部品の初期化</summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        this.DGB_データ一覧 = new DataGridView();
        this.C_日付 = new DataGridViewTextBoxColumn();
        this.C_毎年 = new DataGridViewTextBoxColumn();
        this.C_Object = new DataGridViewTextBoxColumn();
        this.B_削除 = new Button();
        this.B_変更 = new Button();
        this.B_追加 = new Button();
        this.B_OK = new Button();
        this.label1 = new Label();
        this.CB_Projector = new ComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.DGB_データ一覧)).BeginInit();
        this.SuspendLayout();
        //
        // DGB_データ一覧
        //
        this.DGB_データ一覧.AllowUserToAddRows = false;
        this.DGB_データ一覧.AllowUserToDeleteRows = false;
        this.DGB_データ一覧.AllowUserToResizeRows = false;
        this.DGB_データ一覧.BackgroundColor = SystemColors.Control;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("ＭＳ Ｐゴシック", 9F);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.DGB_データ一覧.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.DGB_データ一覧.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.DGB_データ一覧.Columns.AddRange(new DataGridViewColumn[] {
            this.C_日付,
            this.C_毎年,
            this.C_Object});
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font("ＭＳ Ｐゴシック", 9F);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.DGB_データ一覧.DefaultCellStyle = dataGridViewCellStyle2;
        this.DGB_データ一覧.Location = new Point(12, 41);
        this.DGB_データ一覧.Name = "DGB_データ一覧";
        this.DGB_データ一覧.ReadOnly = true;
        this.DGB_データ一覧.RowHeadersVisible = false;
        this.DGB_データ一覧.RowTemplate.Height = 21;
        this.DGB_データ一覧.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.DGB_データ一覧.Size = new Size(401, 182);
        this.DGB_データ一覧.TabIndex = 3;
        this.DGB_データ一覧.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DGB_データ一覧_CellMouseDoubleClick);
        //
        // C_日付
        //
        this.C_日付.HeaderText = "日付";
        this.C_日付.Name = "C_日付";
        this.C_日付.ReadOnly = true;
        this.C_日付.SortMode = DataGridViewColumnSortMode.NotSortable;
        //
        // C_毎年
        //
        this.C_毎年.HeaderText = "毎年";
        this.C_毎年.Name = "C_毎年";
        this.C_毎年.ReadOnly = true;
        this.C_毎年.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.C_毎年.Width = 60;
        //
        // C_Object
        //
        this.C_Object.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.C_Object.HeaderText = "スケジュール";
        this.C_Object.Name = "C_Object";
        this.C_Object.ReadOnly = true;
        //
        // B_削除
        //
        this.B_削除.Location = new Point(429, 113);
        this.B_削除.Name = "B_削除";
        this.B_削除.Size = new Size(64, 23);
        this.B_削除.TabIndex = 9;
        this.B_削除.Text = "削除";
        this.B_削除.UseVisualStyleBackColor = true;
        this.B_削除.Click += new EventHandler(this.B_削除_Click);
        //
        // B_変更
        //
        this.B_変更.Location = new Point(429, 84);
        this.B_変更.Name = "B_変更";
        this.B_変更.Size = new Size(64, 23);
        this.B_変更.TabIndex = 8;
        this.B_変更.Text = "変更";
        this.B_変更.UseVisualStyleBackColor = true;
        this.B_変更.Click += new EventHandler(this.B_変更_Click);
        //
        // B_追加
        //
        this.B_追加.Location = new Point(429, 55);
        this.B_追加.Name = "B_追加";
        this.B_追加.Size = new Size(64, 23);
        this.B_追加.TabIndex = 7;
        this.B_追加.Text = "追加";
        this.B_追加.UseVisualStyleBackColor = true;
        this.B_追加.Click += new EventHandler(this.B_追加_Click);
        //
        // B_OK
        //
        this.B_OK.DialogResult = DialogResult.OK;
        this.B_OK.Location = new Point(429, 12);
        this.B_OK.Name = "B_OK";
        this.B_OK.Size = new Size(64, 23);
        this.B_OK.TabIndex = 10;
        this.B_OK.Text = "閉じる";
        this.B_OK.UseVisualStyleBackColor = true;
        //
        // label1
        //
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new Size(56, 12);
        this.label1.TabIndex = 11;
        this.label1.Text = "プロジェクタ";
        //
        // CB_Projector
        //
        this.CB_Projector.FormattingEnabled = true;
        this.CB_Projector.Location = new Point(74, 6);
        this.CB_Projector.Name = "CB_Projector";
        this.CB_Projector.Size = new Size(175, 20);
        this.CB_Projector.TabIndex = 12;
        this.CB_Projector.SelectedIndexChanged += new EventHandler(this.CB_Projector_SelectedIndexChanged);
        //
        // CSpecialScheduleList
        //
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(505, 234);
        this.ControlBox = false;
        this.Controls.Add(this.CB_Projector);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.B_OK);
        this.Controls.Add(this.B_削除);
        this.Controls.Add(this.B_変更);
        this.Controls.Add(this.B_追加);
        this.Controls.Add(this.DGB_データ一覧);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "CSpecialScheduleList";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "特定日リスト";
        this.Shown += new EventHandler(this.CSpecialScheduleList_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.DGB_データ一覧)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }//InitializeComponent()

}//CSpecialScheduleList:Form
