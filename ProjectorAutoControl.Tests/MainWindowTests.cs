/*
 * Runs the application's main window through TestUi with data files written beforehand. The saved
 * projectors must appear in the list, a second running copy must be refused before any data is
 * loaded, and the quit menu must close the window. WriteData is shared with the other test
 * classes. It builds the XML data file by string concatenation and deletes the backup, so every
 * test that calls it starts without a backup.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DllShare;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    public class MainWindowTests
    {
        /// <summary>保存されたプロジェクタ (接続先は閉じたポート)</summary>
        internal static void WriteData(params string[] Names)
        {
            WriteData(9, "", "", Names);
        }

        /// <summary>保存データ (プロジェクタは 127.0.0.1:Port、Extra はプロジェクタ設定の追加要素)</summary>
        internal static void WriteData(int Port, string Extra, string Patterns, params string[] Names)
        {
            Directory.CreateDirectory(CApp.GetUserAppDataPath() + "\\DATA");
            // Removing the backup stops a backup from an earlier test from feeding a recovery in
            // this one.
            File.Delete(CApp.GetUserAppDataPath() + "\\DATA\\ScheduleData.xbak");
            // Names and Extra are inserted without escaping, so they must be valid XML text. Each
            // name becomes one CProjector, and passing no names gives an empty ProjectorList.
            File.WriteAllText(TestUi.DataPath,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><CDataBackup><ProjectorList>"
                + string.Concat(Names.Select(N => "<CProjector><PD><Name>" + N + "</Name><IpAddress>127.0.0.1</IpAddress><PortNo>" + Port + "</PortNo>" + Extra + "</PD></CProjector>"))
                + "</ProjectorList><SchedulePatternList>" + Patterns + "</SchedulePatternList></CDataBackup>");
        }

        internal static string[] ListedNames(CMainForm Main)
        {
            // Reads cell index 1 of each row as the projector name, in row order.
            return TestUi.Get<DataGridView>(Main, "DGV_ProjectorList").Rows.Cast<DataGridViewRow>().Select(R => R.Cells[1].Value.ToString()).ToArray();
        }

        [Fact]
        public void Start_ListsSavedProjectors()
        {
            TestUi.Run(() =>
            {
                WriteData("会議室A", "会議室B");
                string[] Names = null;
                TestUi.MainForm(Main => Names = ListedNames(Main));
                Assert.Equal(new[] { "会議室A", "会議室B" }, Names);
            });
        }

        [Fact]
        public void SecondCopy_RefusedWithoutLoadingData()
        {
            TestUi.Run(() =>
            {
                WriteData("会議室A");
                // 画面スレッドは前のテストのメイン画面からミューテックスを持っている (同じスレッドなら取れる) ので外す
                using (var Own = new Mutex(false, "プロジェクタ自動制御"))
                {
                    // ReleaseMutex throws ApplicationException once this thread no longer owns the
                    // mutex. The loop therefore drops every recursive acquisition and then stops.
                    try { while (true) Own.ReleaseMutex(); }
                    catch (ApplicationException) { }
                }
                // 既に起動している別のコピー: 別のスレッドが同じ名前のミューテックスを持つ
                var Held = new ManualResetEventSlim();
                var Release = new ManualResetEventSlim();
                var Other = new Thread(() =>
                {
                    using (var M = new Mutex(false, "プロジェクタ自動制御"))
                    {
                        M.WaitOne();
                        Held.Set();
                        Release.Wait();
                        M.ReleaseMutex();
                    }
                });
                Other.Start();
                // Waiting here makes sure the other thread owns the mutex before the program
                // starts.
                Held.Wait();
                // The finally block must set Release before Join. Otherwise Join would wait
                // forever on a thread that still holds the mutex.
                try
                {
                    // 拒否されずにデータを読んで開いたときは閉じる (拒否のメッセージ表示中は Mono では画面が見えている)
                    TestUi.When<CMainForm>(Main => { if (Main.Action.ProjectorList.Count > 0) Main.Close(); });
                    TestUi.ProgramMain();
                    Assert.Equal("プロジェクタ自動制御 は既に起動しています。", TestUi.Messages.Last());
                    Assert.True(CMainForm.MainForm.IsDisposed);
                    // The form object exists but its list is empty, which shows the refusal came
                    // before the data was read.
                    Assert.Empty(CMainForm.MainForm.Action.ProjectorList);
                }
                finally { CMainForm.MainForm.Action.Dispose(); Release.Set(); Other.Join(); }
            });
        }

        [Fact]
        public void Quit_ClosesMainWindow()
        {
            TestUi.Run(() =>
            {
                WriteData();
                bool Closed = false;
                TestUi.MainForm(Main =>
                {
                    TestUi.ClickMenu(Main, "アプリケーションの終了ToolStripMenuItem");
                    // Either state counts as closed, so the test accepts a window that is hidden
                    // as well as one that is disposed.
                    Closed = Main.IsDisposed || !Main.Visible;
                });
                Assert.True(Closed);
            });
        }
    }
}
