/*
 * Drives the Help menu of the main window. The version dialog must show the product name and
 * version, and the manual, support and bug report entries must each open their target. The second
 * test puts the stubs/browser folder first on PATH, so the xdg-open call in
 * CVersionDlg.ViewWebPage resolves to the script there. That script appends what it was asked to
 * open to the log named by BROWSER_STUB_LOG.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>ヘルプメニュー (バージョン情報・取扱説明書・サポートページ・不具合報告)</summary>
    public class HelpMenuTests
    {
        [Fact]
        public void VersionInfo_ShowsNameAndVersion()
        {
            TestUi.Run(() =>
            {
                MainWindowTests.WriteData();
                string[] Texts = null;
                TestUi.When<Cバージョン情報>(Dlg =>
                {
                    Texts = new[] { TestUi.Get<Label>(Dlg, "L_Name").Text, TestUi.Get<Label>(Dlg, "L_Version").Text };
                    Dlg.Close();
                });
                TestUi.MainForm(Main => TestUi.ClickMenu(Main, "バージョン情報ToolStripMenuItem"));
                // The version label uses the same "バージョン " prefix that CVersionDlg.InitSet writes.
                Assert.Equal(new[] { "プロジェクタ自動制御", "バージョン 1.0.0" }, Texts);
            });
        }

        [Fact]
        public void ManualSupportPageBugReport_OpenInBrowser()
        {
            // ブラウザのスタンドイン (stubs/browser/xdg-open) を PATH の先頭に置き、開いたものをログに記録させる
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Dir, "stubs", "browser"))) Dir = Path.GetDirectoryName(Dir);
            string Log = Path.Combine(TestUi.Home, "browser.log");
            string Path0 = Environment.GetEnvironmentVariable("PATH");
            // The ':' separator is the Unix PATH form, which matches the Unix branch of
            // ViewWebPage. The old PATH is restored in the finally block.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Dir, "stubs", "browser") + ":" + Path0);
            Environment.SetEnvironmentVariable("BROWSER_STUB_LOG", Log);
            try
            {
                TestUi.Run(() =>
                {
                    MainWindowTests.WriteData();
                    var Opened = new string[0];
                    TestUi.MainForm(Main =>
                    {
                        foreach (string Item in new[] { "取扱説明書ToolStripMenuItem", "サポートページToolStripMenuItem", "不具合報告ToolStripMenuItem" })
                        {
                            TestUi.ClickMenu(Main, Item);
                            // Each log line starts with a 19-character timestamp and a space,
                            // which Substring(20) later removes.
                            int Count = Opened.Length + 1;
                            // This waits until the log holds one more line than before, so each
                            // click is confirmed before the next one and the lines stay in click
                            // order.
                            TestUi.Pump(() => File.Exists(Log) && (Opened = File.ReadAllLines(Log)).Length == Count);
                        }
                    });
                    // ログの行: "yyyy/MM/dd HH:mm:ss 開いたもの"
                    Assert.Equal(new[]
                    {
                        Path.Combine(Application.StartupPath, "取扱説明書.html"),
                        "http://127.0.0.1:18000/",
                        "http://127.0.0.1:18000/bugreport.html?product=PO1569847&version=1.0.0",
                    }, Opened.Select(L => L.Substring(20)));
                    // 取扱説明書はプログラムと一緒に出力される (テストでは StartupPath がテストホストのフォルダ)
                    Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "取扱説明書.html")));
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", Path0); }
        }
    }
}
