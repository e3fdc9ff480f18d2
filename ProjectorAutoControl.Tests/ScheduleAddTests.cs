/*
 * Tests the schedule pattern editor and its step dialog without the main window, constructing the
 * pattern dialog directly on the UI thread. AddStep queues the step dialog handler and only then
 * clicks the pattern dialog's add button, so the handler is ready when the step dialog appears.
 * The assertions check that steps are kept in time order, that a cancelled on/off choice adds
 * nothing, and that changing a step's time reorders the same object.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    public class ScheduleAddTests
    {
        /// <summary>パターン設定画面から時刻と制御内容のステップを追加する</summary>
        internal static void AddStep(CSchedulePatternSet Set, int Hour, int Minute, params (int Index, DialogResult OnOff)[] Actions)
        {
            TestUi.When<CScheduleAdd>(Add =>
            {
                // Only the time of day matters; the assertions compare TimeOfDay.
                TestUi.Get<DateTimePicker>(Add, "DTP_Time").Value = new DateTime(2000, 1, 1, Hour, Minute, 0);
                foreach (var A in Actions)
                {
                    TestUi.Get<ComboBox>(Add, "CB_制御").SelectedIndex = A.Index;
                    // DialogResult.None marks a control that needs no on/off answer, so no power
                    // dialog handler is queued for it.
                    if (A.OnOff != DialogResult.None) TestUi.When<CPowerSelectDlg>(P => P.DialogResult = A.OnOff);
                    TestUi.Click(Add, "B_追加");
                }
                TestUi.Click(Add, "B_OK");
            });
            TestUi.Click(Set, "B_追加");
        }

        [Fact]
        public void PatternSet_AddsTimedSteps()
        {
            TestUi.Run(() =>
            {
                var SP = new CSchedulePattern();
                using (var Set = new CSchedulePatternSet(new CAction(), SP))
                {
                    TestUi.When<CSchedulePatternSet>(S =>
                    {
                        // The 17:00 step is added first but ends up second, after the 08:30 step.
                        // The 08:30 step's third control, index 12, is cancelled in the power
                        // dialog and is absent from its action string.
                        AddStep(S, 17, 0, (0, DialogResult.No));
                        // キャンセルした ON/OFF 選択は追加しない
                        AddStep(S, 8, 30, (0, DialogResult.Yes), (2, DialogResult.None), (12, DialogResult.Cancel));
                        TestUi.Get<TextBox>(S, "TB_Name").Text = "平日";
                        TestUi.Click(S, "B_OK");
                    });
                    // ShowDialog returns OK only after the handler has clicked B_OK; the pattern
                    // object given to the constructor is then checked.
                    Assert.Equal(DialogResult.OK, Set.ShowDialog());
                }
                Assert.Equal("平日", SP.Name);
                Assert.Equal(2, SP.List.Count);
                Assert.Equal(new TimeSpan(8, 30, 0), SP.List[0].Time.TimeOfDay);
                Assert.Equal("電源 ON    ; 入力 = INPUT2", SP.List[0].GetActionString(null));
                Assert.Equal("電源 OFF   ", SP.List[1].GetActionString(null));
            });
        }

        [Fact]
        public void ChangeStep_KeepsTimeOrder()
        {
            TestUi.Run(() =>
            {
                var SP = new CSchedulePattern();
                SP.AddData(new CScheduleData() { Time = new DateTime(2000, 1, 1, 8, 30, 0) });
                SP.AddData(new CScheduleData() { Time = new DateTime(2000, 1, 1, 17, 0, 0) });
                // Late is the 17:00 step. Changing it to 07:00 must move this same object to index
                // 0.
                var Late = SP.List[1];
                using (var Set = new CSchedulePatternSet(new CAction(), SP))
                {
                    TestUi.When<CSchedulePatternSet>(S =>
                    {
                        // Queued before B_変更, so it fills in the step dialog that opens for the
                        // selected row 1, the 17:00 step.
                        TestUi.When<CScheduleAdd>(Add =>
                        {
                            TestUi.Get<DateTimePicker>(Add, "DTP_Time").Value = new DateTime(2000, 1, 1, 7, 0, 0);
                            TestUi.Click(Add, "B_OK");
                        });
                        var Grid = TestUi.Get<DataGridView>(S, "DGB_明細");
                        Grid.CurrentCell = Grid.Rows[1].Cells[1];
                        TestUi.Click(S, "B_変更");
                        // The pattern dialog is cancelled, yet the assertions expect the new time
                        // and order already in SP.
                        TestUi.Click(S, "B_Cancel");
                    });
                    Set.ShowDialog();
                }
                Assert.Same(Late, SP.List[0]);
                Assert.Equal(new TimeSpan(7, 0, 0), SP.List[0].Time.TimeOfDay);
            });
        }
    }
}
