/*
 * Enables visual styles, sets the registry key base for CApp, and then runs CMainForm on an STA
 * thread until it closes.
 */
#nullable disable
using System;
using System.Windows.Forms;
using DllShare;

namespace プロジェクタ自動制御;

static class Program
{
    /// <summary>メイン プログラムのエントリ ポイント</summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();

        // ------------------------
        // CAppの初期化
        // ----------------------
        // レジストリの設定
        CApp.Setup(@"Software\TaltaVia\プロジェクタ自動制御\");

        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new CMainForm());

    }//Main()
}
