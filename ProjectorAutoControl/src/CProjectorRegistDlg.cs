/*
 * Shows the projectors in Action.ProjectorList in a read-only grid and lets the user add, edit or
 * delete them through CProjectorSetDlg. After every confirmed change the grid is rebuilt from the
 * list and CDataBackup.SaveFile(Action) is called. Each row keeps the CProjector object itself in
 * its C_Projector cell, so a selected row leads straight back to the list entry it came from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public partial class CProjectorRegistDlg : Form
    {
        /// <summary>
        /// The list is edited here directly; the grid only ever mirrors it through
        /// ViewProjectorList.
        /// </summary>
        internal CAction Action;
        private bool SaveReq = false;

        //---------------------------------------------------------------------
        public CProjectorRegistDlg(CAction _Action)
        {
            InitializeComponent();

            Action = _Action;
        }
        //---------------------------------------------------------------------
        private void CProjectorRegistDlg_Shown(object sender, EventArgs e)
        {
            // The grid is filled when the dialog first appears and refilled after every add, edit
            // or delete.
            ViewProjectorList();
        }
        //---------------------------------------------------------------------
        private void B_登録_Click(object sender, EventArgs e)
        {
            using (CProjectorSetDlg Dlg = new CProjectorSetDlg(null, true))
            {
                // A new projector reaches the list only when the sub-dialog closes with OK; on
                // cancel nothing is added or saved.
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.ProjectorList.Add(Dlg.PJ);
                    // The grid is redrawn before saving, so the new row appears even if saving
                    // runs long.
                    ViewProjectorList();
                    CDataBackup.SaveFile(Action);
                }
            }
        }
        //---------------------------------------------------------------------
        private void DGV_ProjectorList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ProjectorChange();
        }
        //---------------------------------------------------------------------
        private void B_変更_Click(object sender, EventArgs e)
        {
            ProjectorChange();
        }
        //---------------------------------------------------------------------
        private void ProjectorChange()
        {
            // Editing needs exactly one selected row; with none or several selected, only the
            // message is shown.
            if (DGV_ProjectorList.SelectedRows.Count == 1)
            {
                // The C_Projector cell holds the CProjector object that ViewProjectorList put
                // there, so this is the same instance stored in Action.ProjectorList.
                CProjector PJ = (CProjector)(DGV_ProjectorList.SelectedRows[0].Cells["C_Projector"].Value);
                using (CProjectorSetDlg Dlg = new CProjectorSetDlg(PJ, true))
                {
                    // This method never modifies the list, so any change must already be on PJ; on
                    // OK it only refreshes the grid and saves.
                    if (Dlg.ShowDialog() == DialogResult.OK)
                    {
                        ViewProjectorList();
                        CDataBackup.SaveFile(Action);
                    }
                }
            }
            else
            {
                MessageBox.Show("変更したいプロジェクタを選択してください。");
            }
        }
        //---------------------------------------------------------------------
        private void B_削除_Click(object sender, EventArgs e)
        {
            // With no row selected the button does nothing, not even ask for confirmation.
            if (DGV_ProjectorList.SelectedRows.Count >= 1)
            {
                if (MessageBox.Show("選択されたプロジェクタを削除しますか？", "プロジェクタの削除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The grid is not changed inside the loop, so SelectedRows keeps the same
                    // indexes until ViewProjectorList rebuilds it afterwards.
                    for (int i = 0; i < DGV_ProjectorList.SelectedRows.Count; i++)
                    {
                        CProjector PJ = (CProjector)(DGV_ProjectorList.SelectedRows[i].Cells["C_Projector"].Value);

                        Action.ProjectorList.Remove(PJ);
                    }

                    ViewProjectorList();
                    CDataBackup.SaveFile(Action);
                }
            }
        }
        //---------------------------------------------------------------------
        private void ViewProjectorList()
        {
            // Numbers are regenerated on every rebuild and start at 1; with three projectors,
            // deleting the second renumbers the old third as 2.
            int No = 0;
            DGV_ProjectorList.Rows.Clear();

            foreach (CProjector PJ in Action.ProjectorList)
            {
                No++;
                // Column order must match the designer: No, projector object, IP address, port,
                // lamp warning time.
                DGV_ProjectorList.Rows.Add(new object[] { No, PJ, PJ.PD.IpAddress, PJ.PD.PortNo, PJ.PD.LampWarnTime });
            }
        }
        //---------------------------------------------------------------------
        private void B_OK_Click(object sender, EventArgs e)
        {
            // The form closes through B_OK's DialogResult whether or not this saves.
            if (SaveReq == true)
            {
                CDataBackup.SaveFile(Action);
            }
        }
    }
}
