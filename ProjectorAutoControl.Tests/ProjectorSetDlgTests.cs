/*
 * Drives the projector edit dialog through the real main window, then checks the projector data in
 * memory and the saved XML file. Each handler is queued with TestUi.When before the click or call
 * that opens its dialog, because it acts only once that form is visible. Nested handlers therefore
 * appear in reverse of the order in which the dialogs open: main window, then registration list,
 * then edit dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    public class ProjectorSetDlgTests
    {
        [Fact]
        public void Register_AddsProjectorWithInputs_AndSaves()
        {
            TestUi.Run(() =>
            {
                // Seeds the data file before the main window loads it, so the projector registered
                // below ends up the only name listed.
                MainWindowTests.WriteData();
                TestUi.MainForm(Main =>
                {
                    TestUi.When<CProjectorRegistDlg>(Reg =>
                    {
                        TestUi.When<CProjectorSetDlg>(Dlg =>
                        {
                            // 名称が空のままでは登録できない
                            TestUi.Get<TextBox>(Dlg, "TB_Name").Text = "";
                            // OK with an empty name must show the warning and leave the dialog
                            // open, so the same dialog is filled in and confirmed again below.
                            TestUi.Click(Dlg, "B_OK");
                            Assert.Equal("名称が未入力です。", TestUi.Messages.Last());

                            TestUi.Get<TextBox>(Dlg, "TB_Name").Text = "ホールA";
                            TestUi.Get<TextBox>(Dlg, "TB_IpAddress").Text = "127.0.0.1";
                            TestUi.Get<NumericUpDown>(Dlg, "NUD_PortNo").Value = 4399;
                            TestUi.Get<TextBox[]>(Dlg, "TB_InputName")[0].Text = "PC";
                            // The input controls are arrays with one entry per input slot; only
                            // slots 0 and 1 are set, so slot 2 keeps its default, which the
                            // assertion expects to be 01.
                            TestUi.Get<ComboBox[]>(Dlg, "CB_InputData")[0].SelectedItem = "11";
                            TestUi.Get<ComboBox[]>(Dlg, "CB_InputData")[1].SelectedItem = "32";
                            TestUi.Click(Dlg, "B_OK");
                        });
                        // B_登録 opens the edit dialog handled above, and B_OK then closes the
                        // registration list.
                        TestUi.Click(Reg, "B_登録");
                        TestUi.Click(Reg, "B_OK");
                    });
                    // Calls the menu handler directly, with no sender, to open the registration
                    // list that the queued handlers act on.
                    TestUi.Call(Main, "プロジェクタPToolStripMenuItem_Click", null, EventArgs.Empty);

                    Assert.Equal(new[] { "ホールA" }, MainWindowTests.ListedNames(Main));
                    var PD = Main.Action.ProjectorList.Single().PD;
                    Assert.Equal(new object[] { "127.0.0.1", 4399, "PC", "11", "DIGITAL 2", "01" },
                                 new object[] { PD.IpAddress, PD.PortNo, PD.InputNameList[0], PD.InputDataList[0], PD.GetInputButtonName(1), PD.InputDataList[2] });
                });
                // Runs after MainForm returns, once the main window has closed, and checks that
                // the new name reached the data file.
                Assert.Contains("<Name>ホールA</Name>", File.ReadAllText(TestUi.DataPath));
            });
        }

        [Fact]
        public void ChangeFromMainList_KeepsConnectionSettings()
        {
            TestUi.Run(() =>
            {
                MainWindowTests.WriteData("会議室A");
                TestUi.MainForm(Main =>
                {
                    bool ReadOnly = false;
                    TestUi.When<CProjectorSetDlg>(Dlg =>
                    {
                        // Captured here and asserted after the dialog closes. For an existing
                        // projector, the IP address and port must be locked while the other fields
                        // stay editable.
                        ReadOnly = TestUi.Get<TextBox>(Dlg, "TB_IpAddress").ReadOnly && !TestUi.Get<NumericUpDown>(Dlg, "NUD_PortNo").Enabled;
                        TestUi.Get<TextBox>(Dlg, "TB_Name").Text = "会議室C";
                        TestUi.Get<NumericUpDown>(Dlg, "NUD_LampWarnTime").Value = 1500;
                        TestUi.Click(Dlg, "B_OK");
                    });
                    // A double click on column 8 of row 0 in the main list opens the edit dialog
                    // for the seeded projector.
                    TestUi.DoubleClick(Main, "DGV_ProjectorList_CellMouseDoubleClick", 8, 0);

                    Assert.True(ReadOnly);
                    Assert.Equal(new[] { "会議室C" }, MainWindowTests.ListedNames(Main));
                    Assert.Equal(1500, Main.Action.ProjectorList[0].PD.LampWarnTime);
                });
                Assert.Contains("<LampWarnTime>1500</LampWarnTime>", File.ReadAllText(TestUi.DataPath));
            });
        }
    }
}
