/*
 * Checks data rules of the scheduling classes through their public calls. Schedule steps stay
 * sorted and refuse a repeated time. Special-date lookups prefer a one-off entry over a yearly
 * one. A corrupted data file is recovered from its backup, or replaced by empty data when there is
 * no backup. Each test runs inside TestUi.Run and asserts on the last message recorded there, and
 * on the answer set in TestUi.Answer.
 */
using System;
using System.IO;
using System.Linq;
using DllShare;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>スケジュールと保存データの規則</summary>
    public class DataRuleTests
    {
        /// <summary>
        /// Every step shares one calendar date, so only the hour and minute take part in ordering
        /// and duplicate checks.
        /// </summary>
        private static CScheduleData Step(int Hour, int Minute)
        {
            return new CScheduleData() { Time = new DateTime(2000, 1, 1, Hour, Minute, 0) };
        }

        [Fact]
        public void AddData_KeepsTimeOrder_RefusesRepeatedTime()
        {
            TestUi.Run(() =>
            {
                var SP = new CSchedulePattern();
                foreach (var SD in new[] { Step(12, 0), Step(8, 0), Step(10, 0), Step(18, 0) }) SP.AddData(SD);
                SP.AddData(Step(10, 0));
                Assert.Equal("時間が重複しています。追加出来ません。", TestUi.Messages.Last());
                // The steps were added as 12, 8, 10 and 18, so this order shows that AddData
                // inserts by time. The refused second 10:00 step leaves four entries.
                Assert.Equal(new[] { 8, 10, 12, 18 }, SP.List.Select(SD => SD.Time.Hour));
            });
        }

        [Fact]
        public void SpecialDates_OverwriteQuestion_OneOffBeforeEveryYear()
        {
            TestUi.Run(() =>
            {
                var List = new CSpecialScheduleDataList();
                List.Add(new CSpecialScheduleData() { Time = new DateTime(2020, 12, 24), EveryYear = true, ScheduleName = "毎年" }, true);
                List.Add(new CSpecialScheduleData() { Time = new DateTime(2026, 12, 24), ScheduleName = "今年" }, true);
                Assert.Equal("毎年", List.GetScheduleData(new DateTime(2027, 12, 24)).ScheduleName);
                // The one-off entry wins on its own date, and the time of day is ignored. The
                // yearly entry still answers in the following year.
                Assert.Equal("今年", List.GetScheduleData(new DateTime(2026, 12, 24, 10, 0, 0)).ScheduleName);
                Assert.Null(List.GetScheduleData(new DateTime(2026, 12, 25)));

                TestUi.Answer = System.Windows.Forms.DialogResult.No;
                // A second yearly entry on the same month and day asks before replacing. Answering
                // No makes Add return false and leaves the list unchanged.
                Assert.False(List.Add(new CSpecialScheduleData() { Time = new DateTime(2021, 12, 24), EveryYear = true, ScheduleName = "別" }, true));
                TestUi.Answer = System.Windows.Forms.DialogResult.Yes;
                Assert.True(List.Add(new CSpecialScheduleData() { Time = new DateTime(2021, 12, 24), EveryYear = true, ScheduleName = "上書き" }, true));
                Assert.Equal(new[] { "上書き", "今年" }, List.List.Select(S => S.ScheduleName));
            });
        }

        [Fact]
        public void LoadFile_BrokenFileIsRestoredFromBackup()
        {
            TestUi.Run(() =>
            {
                MainWindowTests.WriteData("会議室A");
                var Action = new CAction();
                CDataBackup.LoadFile(Action);
                CDataBackup.SaveFile(Action);                                   // 保存前にバックアップ
                // Truncated XML makes the next load fail. The expected messages are the ones that
                // CFile.LoadErrorAction and LoadFileSet show.
                File.WriteAllText(TestUi.DataPath, "<CDataBackup><ProjectorList>");

                Action = new CAction();
                CDataBackup.LoadFile(Action);
                Assert.Equal("ScheduleDataファイルが壊れています。バックアップから復元します。", TestUi.Messages.Last());
                Assert.Equal("会議室A", Action.ProjectorList.Single().PD.Name);

                // バックアップも無い場合は空のデータで始める
                File.WriteAllText(TestUi.DataPath, "broken");
                File.Delete(CApp.GetUserAppDataPath() + "\\DATA\\ScheduleData.xbak");
                Action = new CAction();
                CDataBackup.LoadFile(Action);
                Assert.Empty(Action.ProjectorList);
                Assert.Equal("バックアップファイルがありません。設定を初期化します。", TestUi.Messages.Last());
            });
        }
    }
}
