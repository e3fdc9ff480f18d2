/*
 * Edits one projector's weekly schedule with seven combo boxes, Sunday to Saturday, matching
 * indexes 0 to 6 of PJ.PD.WeekSchedule. Each box lists the names of Action.SchedulePatternList.
 * The boxes are loaded from WeekSchedule at construction, and the choices are written back only
 * when the close button is clicked. The "all days" check box disables Monday to Saturday and
 * copies Sunday's choice into them. A new pattern can be created, saved and added to every box
 * without leaving the dialog.
 */
using System;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public partial class CScheduleByWeekSet : Form
    {
        CAction Action;
        CProjector PJ;
        //-------------------------------------------------------
        public CScheduleByWeekSet(CAction _Action, CProjector _PJ)
        {
            InitializeComponent();
            Action = _Action;
            PJ = _PJ;
            // PJ must not be null here because ToString is called on it.
            this.Text += " : " + PJ.ToString();
            // The boxes are filled before the form is shown, so the check box is still unchecked
            // and Sunday's change event set off by Setup copies nothing.
            Setup();
        }
        //-------------------------------------------------------
        private void Setup()
        {
            ComboBoxSetup(CB_Sunday);
            ComboBoxSetup(CB_Monday);
            ComboBoxSetup(CB_Tuesday);
            ComboBoxSetup(CB_Wednesday);
            ComboBoxSetup(CB_Thursday);
            ComboBoxSetup(CB_Friday);
            ComboBoxSetup(CB_Saturday);

            // A day is selected by comparing its stored name with the listed pattern names.
            CB_Sunday.SelectedItem = PJ.PD.WeekSchedule[0];
            CB_Monday.SelectedItem = PJ.PD.WeekSchedule[1];
            CB_Tuesday.SelectedItem = PJ.PD.WeekSchedule[2];
            CB_Wednesday.SelectedItem = PJ.PD.WeekSchedule[3];
            CB_Thursday.SelectedItem = PJ.PD.WeekSchedule[4];
            CB_Friday.SelectedItem = PJ.PD.WeekSchedule[5];
            CB_Saturday.SelectedItem = PJ.PD.WeekSchedule[6];
        }
        //-------------------------------------------------------
        private void ComboBoxSetup(ComboBox Box)
        {
            // Clearing first lets Setup run again after a pattern is added without duplicating
            // entries.
            Box.Items.Clear();
            foreach (CSchedulePattern SP in Action.SchedulePatternList)
            {
                // Only the name goes into the box, so WeekSchedule stores pattern names rather
                // than pattern objects.
                Box.Items.Add(SP.Name);
            }
        }
        //-------------------------------------------------------
        private void CB_全曜日共通_CheckedChanged(object sender, EventArgs e)
        {
            // Sunday stays enabled because it is the source day that the others copy.
            CB_Monday.Enabled = !CB_全曜日共通.Checked;
            CB_Tuesday.Enabled = !CB_全曜日共通.Checked;
            CB_Wednesday.Enabled = !CB_全曜日共通.Checked;
            CB_Thursday.Enabled = !CB_全曜日共通.Checked;
            CB_Friday.Enabled = !CB_全曜日共通.Checked;
            CB_Saturday.Enabled = !CB_全曜日共通.Checked;

            // Checking the box copies Sunday immediately. Unchecking it leaves the copied values
            // in place, because AllDaySet does nothing while the box is unchecked.
            AllDaySet();
        }
        //-------------------------------------------------------
        private void CB_Sunday_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllDaySet();
        }
        //-------------------------------------------------------
        private void AllDaySet()
        {
            if (CB_全曜日共通.Checked)
            {
                // Sunday's SelectedItem is copied as it is, so a Sunday with no selection is
                // copied as null too.
                CB_Monday.SelectedItem = CB_Sunday.SelectedItem;
                CB_Tuesday.SelectedItem = CB_Sunday.SelectedItem;
                CB_Wednesday.SelectedItem = CB_Sunday.SelectedItem;
                CB_Thursday.SelectedItem = CB_Sunday.SelectedItem;
                CB_Friday.SelectedItem = CB_Sunday.SelectedItem;
                CB_Saturday.SelectedItem = CB_Sunday.SelectedItem;
            }
        }
        //-------------------------------------------------------
        private void B_OK_Click(object sender, EventArgs e)
        {
            // The click handler runs before B_OK's DialogResult closes the form, so the choices
            // are stored on the way out.
            DataSet();
        }
        //-------------------------------------------------------
        private void DataSet()
        {
            // With no projector, nothing is written.
            if (PJ != null)
            {
                if (CB_Sunday.SelectedItem != null)
                {
                    // An unselected day is stored as null; for example, leaving Tuesday blank
                    // makes WeekSchedule[2] null.
                    PJ.PD.WeekSchedule[0] = CB_Sunday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[0] = null;
                }

                if (CB_Monday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[1] = CB_Monday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[1] = null;
                }

                if (CB_Tuesday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[2] = CB_Tuesday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[2] = null;
                }

                if (CB_Wednesday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[3] = CB_Wednesday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[3] = null;
                }

                if (CB_Thursday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[4] = CB_Thursday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[4] = null;
                }

                if (CB_Friday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[5] = CB_Friday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[5] = null;
                }

                if (CB_Saturday.SelectedItem != null)
                {
                    PJ.PD.WeekSchedule[6] = CB_Saturday.SelectedItem.ToString();
                }
                else
                {
                    PJ.PD.WeekSchedule[6] = null;
                }
            }
        }
        //---------------------------------------------------------------------
        private void B_追加_Click(object sender, EventArgs e)
        {
            // The new pattern is filled in by CSchedulePatternSet and reaches the list only on OK.
            CSchedulePattern SP = new CSchedulePattern();
            using (CSchedulePatternSet Dlg = new CSchedulePatternSet(Action, SP))
            {
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    Action.SchedulePatternList.Add(SP);
                    // Saving here happens before the week choices are written, which happens only
                    // on close.
                    CDataBackup.SaveFile(Action);
                    // Setup reloads every box and then reselects each day from PJ.PD.WeekSchedule,
                    // so choices changed in this dialog but not yet written by DataSet go back to
                    // the stored ones.
                    Setup();
                }
            }
        }
    }
}
