/*
 * Opens each settings dialog directly on the UI thread against an in-memory CAction built by
 * NewAction, then checks the resulting lists, and the saved file where the dialog writes one. Each
 * test queues a handler for the dialog it shows with ShowDialog, and handlers for child dialogs
 * just before the click that opens them. Select moves the current cell because the dialogs act on
 * the current row. The tests cover adding, changing, deleting and reordering, plus the list of
 * places where a pattern is used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DllShare;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>設定画面 (プロジェクタ一覧・パターン・週間・特定日・スケジュール選択・当日のスケジュール)</summary>
    public class SettingsDialogTests
    {
        /// <summary>
        /// Each pattern built here holds one 9:00 step.
        /// </summary>
        private static CSchedulePattern Pattern(string Name)
        {
            var SP = new CSchedulePattern() { Name = Name };
            SP.AddData(new CScheduleData() { Time = new DateTime(2000, 1, 1, 9, 0, 0) });
            return SP;
        }

        /// <summary>パターン A～D、会議室A (月曜 A、特定日 B、手動 C)</summary>
        private static CAction NewAction()
        {
            // DataPath points into this DATA folder, which is created before any dialog saves.
            Directory.CreateDirectory(CApp.GetUserAppDataPath() + "\\DATA");
            var Action = new CAction();
            Action.SchedulePatternList.AddRange(new[] { Pattern("A"), Pattern("B"), Pattern("C"), Pattern("D") });
            var PJ = new CProjector();
            PJ.PD.Name = "会議室A";
            PJ.PD.WeekSchedule[1] = "A";
            // A one-off special date for pattern B, which later shows up in B's usage list as
            // month and day.
            PJ.PD.SpecialScheduleDataList.Add(new CSpecialScheduleData() { Time = new DateTime(2026, 5, 3), ScheduleName = "B" }, false);
            // With automatic selection off, the manual pattern C set next becomes this projector's
            // today pattern, and it appears in C's usage list.
            PJ.PD.AutoScheduleSelect = false;
            Action.ProjectorList.Add(PJ);
            Action.SetManualSchedule(PJ, Action.SchedulePatternList[2]);
            return Action;
        }

        /// <summary>
        /// Sets the current cell on the first visible column of the row, because DataGridView
        /// rejects a cell in a hidden column as the current cell.
        /// </summary>
        private static void Select(Form F, string Grid, int Row)
        {
            var G = TestUi.Get<DataGridView>(F, Grid);
            G.CurrentCell = G.Rows[Row].Cells[G.Columns.Cast<DataGridViewColumn>().First(C => C.Visible).Index];
        }

        private static string[] Names(CAction Action)
        {
            return Action.SchedulePatternList.Select(SP => SP.Name).ToArray();
        }

        [Fact]
        public void ProjectorList_AddChangeDelete()
        {
            TestUi.Run(() =>
            {
                var Action = new CAction();
                Directory.CreateDirectory(CApp.GetUserAppDataPath() + "\\DATA");
                // The registration list works on the given CAction, so the final ProjectorList
                // reflects every add, change and delete.
                using (var Reg = new CProjectorRegistDlg(Action))
                {
                    TestUi.When<CProjectorRegistDlg>(R =>
                    {
                        foreach (string Name in new[] { "ホールA", "ホールB" })
                        {
                            // Each pass queues a new edit dialog handler before B_登録, because a
                            // handler is removed once it has claimed one dialog.
                            TestUi.When<CProjectorSetDlg>(Dlg => { TestUi.Get<TextBox>(Dlg, "TB_Name").Text = Name; TestUi.Click(Dlg, "B_OK"); });
                            TestUi.Click(R, "B_登録");
                        }
                        // Row 0 (ホールA) is renamed to ホールC through the edit dialog opened by B_変更.
                        Select(R, "DGV_ProjectorList", 0);
                        TestUi.When<CProjectorSetDlg>(Dlg => { TestUi.Get<TextBox>(Dlg, "TB_Name").Text = "ホールC"; TestUi.Click(Dlg, "B_OK"); });
                        TestUi.Click(R, "B_変更");
                        Select(R, "DGV_ProjectorList", 1);
                        // Answer is set to Yes so the delete confirmation for row 1 (ホールB) is
                        // accepted.
                        TestUi.Answer = DialogResult.Yes;
                        TestUi.Click(R, "B_削除");
                        TestUi.Click(R, "B_OK");
                    });
                    Reg.ShowDialog();
                }
                Assert.Equal(new[] { "ホールC" }, Action.ProjectorList.Select(PJ => PJ.PD.Name));
                // Read after the dialog closes: ホールC is present and ホールB absent, so the final list
                // was saved.
                Assert.Contains("ホールC", File.ReadAllText(TestUi.DataPath));
                Assert.DoesNotContain("ホールB", File.ReadAllText(TestUi.DataPath));
            });
        }

        [Fact]
        public void PatternList_AddChangeDeleteMove_AndUsage()
        {
            TestUi.Run(() =>
            {
                var Action = NewAction();
                string[] Usage = null;
                // These start at the opposite of the expected values, so the assertions fail if
                // the handler never runs.
                bool DeleteEnabled = true, WeekOpened = false;
                using (var List = new CSchedulePatternList(Action))
                {
                    TestUi.When<CSchedulePatternList>(L =>
                    {
                        // A は曜日で使用中 (削除不可)、使用箇所から週間設定を開く
                        Select(L, "DGB_データ一覧", 0);
                        // Column 1 of each usage row holds the label of where the selected pattern
                        // is used.
                        Usage = TestUi.Get<DataGridView>(L, "DGB_使用箇所").Rows.Cast<DataGridViewRow>().Select(R => R.Cells[1].Value.ToString()).ToArray();
                        DeleteEnabled = TestUi.Get<Button>(L, "B_削除").Enabled;
                        // The double click on the usage row must open the week setting dialog; the
                        // handler only records that and cancels it.
                        TestUi.When<CScheduleByWeekSet>(W => { WeekOpened = true; W.DialogResult = DialogResult.Cancel; });
                        TestUi.DoubleClick(L, "DGB_使用箇所_CellMouseDoubleClick", 0, 0);

                        TestUi.Click(L, "B_Down");                               // B A C D
                        Select(L, "DGB_データ一覧", 3);
                        TestUi.Click(L, "B_Up");                                 // B A D C
                        Select(L, "DGB_データ一覧", 2);
                        // Adds row 1 (A) to the selection alongside the current row 2 (D), so one
                        // delete covers two patterns.
                        TestUi.Get<DataGridView>(L, "DGB_データ一覧").Rows[1].Selected = true;
                        TestUi.Click(L, "B_削除");                               // B A C (使用中の A は残る)
                        TestUi.When<CSchedulePatternSet>(S => { TestUi.Get<TextBox>(S, "TB_Name").Text = "E"; TestUi.Click(S, "B_OK"); });
                        TestUi.Click(L, "B_追加");                               // B A C E
                        // Row 0 is B. Renaming it to F keeps its position.
                        Select(L, "DGB_データ一覧", 0);
                        TestUi.When<CSchedulePatternSet>(S => { TestUi.Get<TextBox>(S, "TB_Name").Text = "F"; TestUi.Click(S, "B_OK"); });
                        TestUi.Click(L, "B_変更");                               // F A C E
                        TestUi.Click(L, "B_OK");
                    });
                    Assert.Equal(DialogResult.OK, List.ShowDialog());
                }
                Assert.Equal(new[] { "月" }, Usage);
                Assert.False(DeleteEnabled);
                Assert.True(WeekOpened);
                Assert.Equal(new[] { "F", "A", "C", "E" }, Names(Action));
            });
        }

        [Fact]
        public void PatternList_UsageShowsSpecialDateAndManual()
        {
            TestUi.Run(() =>
            {
                var Action = NewAction();
                string[][] Usage = new string[2][];
                using (var List = new CSchedulePatternList(Action))
                {
                    TestUi.When<CSchedulePatternList>(L =>
                    {
                        // Rows 1 and 2 are B and C, used only by the special date and only by the
                        // manual selection.
                        for (int ii = 0; ii < 2; ii++)
                        {
                            Select(L, "DGB_データ一覧", ii + 1);
                            Usage[ii] = TestUi.Get<DataGridView>(L, "DGB_使用箇所").Rows.Cast<DataGridViewRow>().Select(R => R.Cells[1].Value.ToString()).ToArray();
                        }
                        TestUi.Click(L, "B_OK");
                    });
                    List.ShowDialog();
                }
                // The special date is listed as zero-padded month and day, without the year.
                Assert.Equal(new[] { "05月03日" }, Usage[0]);
                Assert.Equal(new[] { "手動設定パターン" }, Usage[1]);
            });
        }

        [Fact]
        public void WeekSchedule_AllDays_AndAddPattern()
        {
            TestUi.Run(() =>
            {
                var Action = NewAction();
                using (var List = new CScheduleByWeekList(Action))
                {
                    TestUi.When<CScheduleByWeekList>(L =>
                    {
                        // Inside the week dialog, B_追加 opens a pattern dialog. The new pattern 休日
                        // is added to the shared pattern list and is then offered in the Sunday
                        // combo.
                        TestUi.When<CScheduleByWeekSet>(W =>
                        {
                            TestUi.When<CSchedulePatternSet>(S => { TestUi.Get<TextBox>(S, "TB_Name").Text = "休日"; TestUi.Click(S, "B_OK"); });
                            TestUi.Click(W, "B_追加");
                            TestUi.Get<ComboBox>(W, "CB_Sunday").SelectedItem = "休日";
                            // With 全曜日共通 checked, the Sunday choice is applied to all seven days,
                            // as the assertion expects.
                            TestUi.Get<CheckBox>(W, "CB_全曜日共通").Checked = true;
                            TestUi.Click(W, "B_OK");
                        });
                        // B_設定変更 opens the week dialog handled above for the selected projector
                        // row.
                        Select(L, "DGV_ProjectorList", 0);
                        TestUi.Click(L, "B_設定変更");
                        TestUi.Click(L, "B_OK");
                    });
                    List.ShowDialog();
                }
                Assert.Equal(Enumerable.Repeat("休日", 7), Action.ProjectorList[0].PD.WeekSchedule);
                Assert.Contains("休日", Names(Action));
            });
        }

        [Fact]
        public void SpecialDates_AddEveryYearOverwriteChangeDelete()
        {
            TestUi.Run(() =>
            {
                var Action = NewAction();
                var PD = Action.ProjectorList[0].PD;
                using (var List = new CSpecialScheduleList(Action, Action.ProjectorList[0]))
                {
                    TestUi.When<CSpecialScheduleList>(L =>
                    {
                        // Both passes choose the same date with 毎年 checked, so the second pass
                        // raises the overwrite question seen below. Answered with Answer (Yes), it
                        // leaves D in place of C.
                        foreach (string Name in new[] { "C", "D" })
                        {
                            TestUi.When<CSpecialScheduleSet>(S =>
                            {
                                TestUi.Get<DateTimePicker>(S, "DTP_Date").Value = new DateTime(2026, 12, 24);
                                TestUi.Get<CheckBox>(S, "CB_毎年").Checked = true;
                                TestUi.Get<ComboBox>(S, "CB_Schedule").SelectedItem = Name;
                                TestUi.Click(S, "B_OK");
                            });
                            TestUi.Click(L, "B_追加");
                        }
                        Assert.Equal("同じ日付の設定が存在します。上書きしますか？", TestUi.Messages.Last());
                        // Row 1 is the 12/24 entry and row 0 the 05/03 entry from NewAction.
                        // Changing row 1 to A and deleting row 0 leaves only the every-year 12/24
                        // entry with pattern A.
                        Select(L, "DGB_データ一覧", 1);
                        TestUi.When<CSpecialScheduleSet>(S => { TestUi.Get<ComboBox>(S, "CB_Schedule").SelectedItem = "A"; TestUi.Click(S, "B_OK"); });
                        TestUi.Click(L, "B_変更");
                        Select(L, "DGB_データ一覧", 0);
                        TestUi.Click(L, "B_削除");
                        TestUi.Click(L, "B_OK");
                    });
                    List.ShowDialog();
                }
                var SSD = PD.SpecialScheduleDataList.List.Single();
                Assert.Equal(new object[] { true, "A", 24 }, new object[] { SSD.EveryYear, SSD.ScheduleName, SSD.Time.Day });
            });
        }

        [Fact]
        public void ScheduleSel_ManualNeedsPattern_ThenAuto()
        {
            TestUi.Run(() =>
            {
                var Action = NewAction();
                var PJ = Action.ProjectorList[0];
                // Starts from automatic selection, so the first dialog has to switch the projector
                // to a fixed every-day pattern.
                PJ.PD.AutoScheduleSelect = true;
                using (var Sel = new CScheduleSel(Action, PJ))
                {
                    TestUi.When<CScheduleSel>(S =>
                    {
                        TestUi.Get<RadioButton>(S, "RB_EveryDay").Checked = true;
                        // With no pattern selected, OK shows the warning and the dialog stays open
                        // for the second OK.
                        TestUi.Get<ComboBox>(S, "CB_Schedule").SelectedItem = null;
                        TestUi.Click(S, "B_OK");
                        Assert.Equal("スケジュールが選択されていません。", TestUi.Messages.Last());
                        // Index 3 is D in the A to D list built by NewAction.
                        TestUi.Get<ComboBox>(S, "CB_Schedule").SelectedIndex = 3;
                        TestUi.Click(S, "B_OK");
                    });
                    Assert.Equal(DialogResult.OK, Sel.ShowDialog());
                }
                Assert.Equal("D 手動", PJ.PD.GetTodayScheduleName() + " " + PJ.PD.GetTodayScheduleTypeName());

                using (var Sel = new CScheduleSel(Action, PJ))
                {
                    // A second dialog on the same projector switches it back to automatic
                    // selection.
                    TestUi.When<CScheduleSel>(S => { TestUi.Get<RadioButton>(S, "RB_Auto").Checked = true; TestUi.Click(S, "B_OK"); });
                    Sel.ShowDialog();
                }
                Assert.True(PJ.PD.AutoScheduleSelect);
            });
        }

        [Fact]
        public void TodayView_SwitchToManualAndPickPattern()
        {
            TestUi.Run(() =>
            {
                // Seeds a data file with two patterns, 朝 and 夜, and one projector for the main
                // window to load.
                MainWindowTests.WriteData(9, "", "<CSchedulePattern><Name>朝</Name></CSchedulePattern><CSchedulePattern><Name>夜</Name></CSchedulePattern>", "会議室A");
                TestUi.MainForm(Main =>
                {
                    TestUi.When<CSchedulePatternView>(V =>
                    {
                        // B_自動手動 switches the view to manual before a pattern is picked; index 1
                        // is 夜.
                        TestUi.Click(V, "B_自動手動");
                        TestUi.Get<ComboBox>(V, "CB_PatternName").SelectedIndex = 1;
                        TestUi.Click(V, "B_OK");
                    });
                    TestUi.DoubleClick(Main, "DGV_ProjectorList_CellMouseDoubleClick", 0, 0);
                    var Row = TestUi.Get<DataGridView>(Main, "DGV_ProjectorList").Rows[0];
                    // Columns 2 to 4 of the projector's row are read: column 3 shows the picked
                    // pattern and column 4 the manual type.
                    Assert.Equal(new[] { "", "夜", "手動" }, new[] { 2, 3, 4 }.Select(C => Row.Cells[C].Value.ToString()));

                    // 現在行が無い時は何もしない
                    TestUi.Get<DataGridView>(Main, "DGV_ProjectorList").CurrentCell = null;
                    TestUi.Call(Main, "B_スケジュール確認_Click", null, null);
                });
                // The switch to manual is saved as AutoScheduleSelect false.
                Assert.Contains("<AutoScheduleSelect>false</AutoScheduleSelect>", File.ReadAllText(TestUi.DataPath));
            });
        }
    }
}
