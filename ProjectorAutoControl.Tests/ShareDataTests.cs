/*
 * Checks the version check against a local HTTP server and the trial period record in the user
 * registry. StartSite writes a version text file into a folder and serves it with Python's
 * http.server on the loopback port from the test configuration, waiting until the port accepts
 * connections. The tests rewrite that file between checks to get the newer-version and
 * same-version messages, and stop the server to get the unreachable message. The trial test reads
 * and rewrites the first-start date that OpenCheck records.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using DllShare;
using Microsoft.Win32;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>サポートサイト (テストの App.config: 127.0.0.1:18000) のバージョンチェックと試用期間</summary>
    public class ShareDataTests
    {
        /// <summary>
        /// Lives under TestUi.Home, so each test process serves its own folder.
        /// </summary>
        private static readonly string Site = Path.Combine(TestUi.Home, "site");

        /// <summary>サポートサイト (スタンドインと同じ python3 -m http.server) を起動</summary>
        private static Process StartSite(string Version)
        {
            Directory.CreateDirectory(Site);
            File.WriteAllText(Path.Combine(Site, "PO1569847.txt"), Version + "\n");
            // UseShellExecute must be false for the standard error stream to be redirected.
            var Server = Process.Start(new ProcessStartInfo("python3", "-m http.server 18000 --bind 127.0.0.1 --directory " + Site) { UseShellExecute = false, RedirectStandardError = true });
            // Tries up to 100 connects, 50 ms apart (about five seconds), and returns once one
            // succeeds. If none does, the process is still returned and the checks that follow
            // show the failure.
            for (int ii = 0; ii < 100; ii++)
            {
                try { using (new TcpClient("127.0.0.1", 18000)) return Server; }
                catch (SocketException) { System.Threading.Thread.Sleep(50); }
            }
            return Server;
        }

        private static string CheckMessage(CShareData ShareData)
        {
            // Counts the messages before the check. Single then requires exactly one new message
            // box and returns its text.
            int Count = TestUi.Messages.Count;
            CVersionCheckDlg.Check(ShareData);
            return TestUi.Messages.Skip(Count).Single();
        }

        [Fact]
        public void VersionCheck_NewerSameUnreachable()
        {
            var ShareData = Cバージョン情報.GetShareData();
            var Server = StartSite("1.0.1");
            try
            {
                TestUi.Run(() =>
                {
                    Assert.StartsWith("新しいバージョン 1.0.1 が公開されています。", CheckMessage(ShareData));
                    // Only the file changes; the running server returns the new content on the
                    // next request.
                    File.WriteAllText(Path.Combine(Site, "PO1569847.txt"), "1.0.0\n");
                    Assert.StartsWith("最新のバージョンです。", CheckMessage(ShareData));
                });
            }
            finally { Server.Kill(); Server.WaitForExit(); }
            // Once the server has been stopped, the same check must report that the site could not
            // be reached.
            TestUi.Run(() => Assert.Equal("サポートサイトに接続できませんでした。", CheckMessage(ShareData)));
        }

        [Fact]
        public void AutoVersionCheck_SpeaksOnlyOfNewer()
        {
            var ShareData = Cバージョン情報.GetShareData();
            var Server = StartSite("1.0.0");
            try
            {
                TestUi.Run(() =>
                {
                    int Count = TestUi.Messages.Count;
                    // メイン画面の Shown と同じく、画面スレッドの同期コンテキストから呼ぶ
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var Task = CAutoVersionCheck.Check(ShareData);
                    // Pump processes window messages while it waits, because work posted back to
                    // this thread's context runs only when messages are processed.
                    Assert.True(TestUi.Pump(() => Task.IsCompleted));
                    // The site reports 1.0.0, the same version that the first test calls the
                    // latest, so the automatic check must show no message box.
                    Assert.Equal(Count, TestUi.Messages.Count);

                    File.WriteAllText(Path.Combine(Site, "PO1569847.txt"), "2.0\n");
                    Task = CAutoVersionCheck.Check(ShareData);
                    Assert.True(TestUi.Pump(() => Task.IsCompleted));
                    Assert.StartsWith("新しいバージョン 2.0 が公開されています。", TestUi.Messages.Last());
                });
            }
            finally { Server.Kill(); Server.WaitForExit(); }
        }

        /// <summary>記録された初回起動日 (Value が null でなければ書き換える)</summary>
        private static object FirstDate(string Value)
        {
            // CreateSubKey opens the key or creates it, so reading also works for a new user.
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\TaltaVia\プロジェクタ自動制御"))
            {
                if (Value != null) Key.SetValue("FirstDate", Value);
                return Key.GetValue("FirstDate");
            }
        }

        [Fact]
        public void TrialCheck_RecordsFirstStartAndPassesWithinTrial()
        {
            TestUi.Run(() =>
            {
                var ShareData = Cバージョン情報.GetShareData();
                // The first OpenCheck for a new user records today as the first start date, in
                // yyyy/MM/dd form.
                ShareData.OpenCheck();
                Assert.Equal(DateTime.Today.ToString("yyyy/MM/dd"), FirstDate(null));

                // 30 日目までは使える (31 日目は終了する: 手動で確認)
                FirstDate(DateTime.Today.AddDays(-30).ToString("yyyy/MM/dd"));
                ShareData.OpenCheck();
                // Puts today's date back, so later checks in the same registry start inside the
                // trial.
                FirstDate(DateTime.Today.ToString("yyyy/MM/dd"));
            });
        }
    }
}
