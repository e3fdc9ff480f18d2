/*
 * Main window of the projector scheduler: it keeps one shared CAction holding the projector list,
 * shows one grid row per projector, and opens the setting dialogs from the menus, the grid's
 * context menu and double clicks. Load takes a named mutex to stop a second copy, then reads the
 * saved data into Action; Shown, which follows, starts Action, runs the automatic version check
 * and fills the grid. A dialog closed with OK is followed by Action.SetTodaySchedule, Review and
 * CDataBackup.SaveFile, in that order. Status replies arrive through StateView, which patches the
 * matching row in place instead of rebuilding the grid.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DllProjectorCont;
using DllShare;

namespace プロジェクタ自動制御
{
    public partial class CMainForm : Form, IStateView
    {
        /// <summary>
        /// Kept in a field so the mutex acquired in CMainForm_Load stays referenced while the form
        /// is open.
        /// </summary>
        private Mutex mutex;                                     // 多重起動防止用

        /// <summary>
        /// Set by the constructor; CProjector.DoWork passes it to CClient, so a CMainForm must
        /// exist before any command is sent.
        /// </summary>
        internal static CMainForm MainForm;

        internal CShareData ShareData;                          // 共有データ
        /// <summary>
        /// Single owner of the projector list and schedules; the dialogs receive this instance and
        /// every save writes it.
        /// </summary>
        internal CAction Action = new CAction();                // 各プロジェクタ動作シーケンス処理用

        public CMainForm()
        {
            InitializeComponent();

            MainForm = this;
        }

        /// <summary>
        /// 終了ボタン処理
        /// </summary>
        private void アプリケーションの終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Close();
        }


        /// <summary>
        /// Non-null only while the manual control dialog is shown modally, so StateView can refresh
        /// that dialog's buttons when its projector reports new status.
        /// </summary>
        private CManualAction ManualAction;


        private void CMainForm_Load(object sender, EventArgs e)
        {
            mutex = new Mutex(false, "プロジェクタ自動制御");
            // Zero timeout: if another process already owns the named mutex the check fails at
            // once, the user is told, and the form closes before any data is loaded.
            if (mutex.WaitOne(0, false) == false)
            {
                MessageBox.Show("プロジェクタ自動制御 は既に起動しています。");
                Close();
                return;
            }

            ShareData = Cバージョン情報.GetShareData();
            ShareData.OpenCheck();


            Directory.CreateDirectory(CApp.GetUserAppDataPath() + "\\DATA");
            // Data is loaded here, before Shown calls Action.StartAction, so the action starts
            // with the saved projectors and schedules.
            CDataBackup.LoadFile(Action);


        }

        private void CMainForm_Shown(object sender, EventArgs e)
        {
            Directory.CreateDirectory(CApp.GetUserAppDataPath() + "\\DATA");
       
            Action.StartAction();

            CAutoVersionCheck.Check(ShareData);
            // The grid is first filled only after StartAction and the version check.
            Review();
        }

        internal void Review()
        {
            // Row index of the current cell, or -1 when there is none; used to restore the
            // selection after the grid is rebuilt.
            var n = DGV_ProjectorList.CurrentCellAddress.Y;

            int No = 0;
            DGV_ProjectorList.Rows.Clear();
            foreach( var x in Action.ProjectorList)
            {
                No++;
                // Column 1 stores the CProjector object itself; the grid shows it through ToString
                // (the projector name), and every handler gets the projector back by casting this
                // cell's value. The lamp column is marked when LampWarnTime is below the larger
                // lamp time, e.g. warning 2000 with lamp times 1500 and 2100 gives 2000 < 2100, so
                // it is marked.
                DGV_ProjectorList.Rows.Add(No, x,
                                            CFunction.Getマル(x.PD.AutoScheduleSelect),
                                            x.PD.GetTodayScheduleName(),
                                            x.PD.GetTodayScheduleTypeName(),
                                            CFunction.GetOnOff(x.PD.GetPower()),
                                            x.PD.GetInputName(),
                                            x.PD.GetMuteString(),
                                            CFunction.Getマル(x.PD.LampWarnTime < Math.Max(x.PD.LampTime1,x.PD.LampTime2))
                                            );
            }

            // Restores the selection only if the old row still exists: with the cursor on index 2
            // and the list now two rows long, no cell is selected again.
            if( n >= 0 && n < DGV_ProjectorList.Rows.Count)
            {
                DGV_ProjectorList.CurrentCell = DGV_ProjectorList.Rows[n].Cells[1];
            }
        }

        /// <summary>
        /// プロジェクタリストへステータスを設定
        /// </summary>
        public void StateView(CProjectorBaseData PD, CCommandData RxData)
        {
            // Only the four status columns are rewritten, so the current row and the schedule
            // columns are left as they are.
            foreach (DataGridViewRow Row in DGV_ProjectorList.Rows)
            {
                var PJ = (CProjector)Row.Cells[C_Projector.Name].Value;

                // Matches by reference to the projector data object, not by name.
                if (PD == PJ.PD)
                {
                           Row.Cells[C_電源.Name].Value = CFunction.GetOnOff(PJ.PD.GetPower());
                           Row.Cells[C_Input.Name].Value = PJ.PD.GetInputName();
                           Row.Cells[C_Mute.Name].Value = PJ.PD.GetMuteString();
                           Row.Cells[C_Lamp.Name].Value = CFunction.Getマル(PJ.PD.LampWarnTime < Math.Max(PJ.PD.LampTime1, PJ.PD.LampTime2));


                        if (ManualAction != null)
                        {
                            if( ManualAction.PJ == PJ)
                            {
                                ManualAction.ButtonView();
                            }
                        }
                }
            }
        }



        private void プロジェクタPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (CProjectorRegistDlg Dlg = new CProjectorRegistDlg(Action))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    // Today's schedule is recomputed before Review because Review displays today's
                    // schedule name and type; saving comes last so the file holds the changed
                    // settings. The other dialog handlers below follow the same order.
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }
        }

        private void パターン設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 全体のスケジュールパターンを表示
            using (CSchedulePatternList Dlg = new CSchedulePatternList(Action))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);

                }
            }
        }

        private void 週間スケジュール設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (CScheduleByWeekList Dlg = new CScheduleByWeekList(Action))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }
        }

        private void TSMI_週間スケジュール変更_Click(object sender, EventArgs e)
        {
            // Context menu entries act on the current row and do nothing when there is none.
            if (DGV_ProjectorList.CurrentRow == null) return;

            var PJ = (CProjector)DGV_ProjectorList.CurrentRow.Cells[C_Projector.Name].Value;
            using (var Dlg = new CScheduleByWeekSet(Action, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }

        }

        private void 特定日設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 特定日リストを表示
            using (CSpecialScheduleList Dlg = new CSpecialScheduleList(Action,null))
            {
                // Unlike TSMI_特定日追加_Click, this list is opened with null in place of a projector.
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }
        }

        private void TSMI_特定日追加_Click(object sender, EventArgs e)
        {
            if (DGV_ProjectorList.CurrentRow == null) return;

            // 特定日リストを表示
            var PJ = (CProjector)DGV_ProjectorList.CurrentRow.Cells[C_Projector.Name].Value;
            using (CSpecialScheduleList Dlg = new CSpecialScheduleList(Action,PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }
        }

        private void DGV_ProjectorList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row index means the column header was double-clicked, so there is no
            // projector to act on.
            if (e.RowIndex < 0) return;

            var PJ = (CProjector)DGV_ProjectorList.Rows[e.RowIndex].Cells[C_Projector.Name].Value;

            // Case labels are grid column indexes in the order the columns were added: 0 No., 1
            // name, 2 automatic flag, 3 schedule, 4 type, 5 power, 6 input, 7 mute, 8 lamp
            // warning.
            switch( e.ColumnIndex)
            {
                case 1: // プロジェクタ名称
                case 8: // プロジェクタ警告 --->  プロジェクタ情報変更
                    using( var Dlg = new CProjectorSetDlg(PJ,false))
                    {
                        if (Dlg.ShowDialog() == DialogResult.OK)
                        {
                            // Only Review and the save follow here; today's schedule is not
                            // recomputed after editing projector information.
                            Review();
                            CDataBackup.SaveFile(Action);
                        }
                    }
                    break;

                case 2: // 自動
                case 4: // 種別 --->  スケジュール選択
                    using (var Dlg = new CScheduleSel(Action,PJ))
                    {
                        if (Dlg.ShowDialog() == DialogResult.OK)
                        {
                            Action.SetTodaySchedule();

                            Review();
                            CDataBackup.SaveFile(Action);
                        }
                    }
                    break;

                // Also reached for column 0 (No.) and column 3 (schedule name).
                default: // スケジュール名称 ---->   スケジュール確認  
                    using (CSchedulePatternView Dlg = new CSchedulePatternView(this, PJ))
                    {
                        if (Dlg.ShowDialog() == DialogResult.OK)
                        {
                            Action.SetTodaySchedule();

                            Review();
                            CDataBackup.SaveFile(Action);
                        }
                    }
                    break;

                case 5: // 電源
                case 6: // インプット
                case 7: // ミュート
                    // The dialog is stored in ManualAction for the duration of the modal
                    // ShowDialog, then disposed and the field cleared, so StateView stops
                    // forwarding to it.
                    ManualAction = new CManualAction(PJ);
                    ManualAction.ShowDialog();
                    ManualAction.Dispose();
                    ManualAction = null;
                    break;
            }
        }

        private void B_スケジュール確認_Click(object sender, EventArgs e)
        {
            if (DGV_ProjectorList.CurrentRow == null) return;

            var PJ = (CProjector)DGV_ProjectorList.CurrentRow.Cells[C_Projector.Name].Value;

            using (CSchedulePatternView Dlg = new CSchedulePatternView(this, PJ))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SetTodaySchedule();

                    Review();
                    CDataBackup.SaveFile(Action);
                }
            }
        }

        private void B_スケジュール変更_Click(object sender, EventArgs e)
        {
        }

        private void B_手動制御_Click(object sender, EventArgs e)
        {
            if (DGV_ProjectorList.CurrentRow == null) return;

            var PJ = (CProjector)DGV_ProjectorList.CurrentRow.Cells[C_Projector.Name].Value;
            // Same sequence as the double click on columns 5 to 7, applied to the current row.
            ManualAction = new CManualAction(PJ);
            ManualAction.ShowDialog();
            ManualAction.Dispose();
            ManualAction = null;

        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Cバージョン情報 Dlg = new Cバージョン情報(ShareData) )
            {
                Dlg.ShowDialog();

            }
        }

        private void 取扱説明書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionDlg.ViewManual();
        }

        private void サポートページToolStripMenuItem_Click(object sender, EventArgs e)
        {
             CVersionDlg.ViewWebPage(CShareData.SupportWebAddress);
        }

        private void バージョンアップチェックToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionCheckDlg.Check(ShareData);
        }

        private void 不具合報告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersionDlg.ErrorReportReq(ShareData);
        }
    }
}
