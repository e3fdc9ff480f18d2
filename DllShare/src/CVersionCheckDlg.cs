/*
 * Compares the running version with the latest one published as ProductCode.txt under the support
 * address. GetNewVersion downloads and parses, IsNewVersion compares, and ShowNewVersion reports.
 * Check runs all three on the calling thread and always shows a result. CAutoVersionCheck
 * downloads on a pool thread and shows a message only when a newer version exists.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>
    /// バージョンアップチェック (サポートサイトの 製品コード.txt に最新バージョンが書かれている)
    /// </summary>
    public static class CVersionCheckDlg
    {
        private const string Caption = "バージョンアップチェック";

        /// <summary>
        /// メニューからのチェック。結果を必ず表示する
        /// </summary>
        public static void Check(CShareData ShareData)
        {
            Version NewVersion = GetNewVersion(ShareData);
            if (NewVersion == null)
            {
                MessageBox.Show("サポートサイトに接続できませんでした。", Caption);
            }
            else if (IsNewVersion(ShareData, NewVersion))
            {
                ShowNewVersion(ShareData, NewVersion);
            }
            else
            {
                MessageBox.Show("最新のバージョンです。（バージョン " + ShareData.Version + "）", Caption);
            }
        }

        /// <summary>
        /// サポートサイトから最新バージョンを取得 (取得できない場合は null)
        /// </summary>
        internal static Version GetNewVersion(CShareData ShareData)
        {
            try
            {
                using (WebClient Client = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    // Version.TryParse leaves NewVersion null for text that isn't a version, so a
                    // bad file and a failed download both return null. Exceptions other than
                    // WebException still propagate.
                    Version.TryParse(Client.DownloadString(CShareData.SupportWebAddress + ShareData.ProductCode + ".txt").Trim(), out Version NewVersion);
                    return NewVersion;
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        internal static bool IsNewVersion(CShareData ShareData, Version NewVersion)
        {
            // Versions compare component by component as numbers, so 1.0.10 is newer than 1.0.9.
            // ShareData.Version must parse as a Version, or the constructor throws.
            return NewVersion > new Version(ShareData.Version);
        }

        internal static void ShowNewVersion(CShareData ShareData, Version NewVersion)
        {
            MessageBox.Show("新しいバージョン " + NewVersion.ToString() + " が公開されています。（現在のバージョン " + ShareData.Version + "）\n"
                          + "サポートページから入手してください。", Caption);
        }
    }

    /// <summary>
    /// 起動時の自動バージョンアップチェック。起動を止めず、新しいバージョンがある時だけ表示する
    /// </summary>
    public static class CAutoVersionCheck
    {
        /// <summary>
        /// This must be called on a thread with a synchronization context, such as the UI thread,
        /// because FromCurrentSynchronizationContext throws otherwise; the continuation then runs
        /// there.
        /// </summary>
        public static Task Check(CShareData ShareData)
        {
            // 取得は別スレッド、表示は呼び出し元 (画面) のスレッドで行う
            return Task.Run(() => CVersionCheckDlg.GetNewVersion(ShareData))
                       .ContinueWith(T =>
                       {
                           if (T.Result != null && CVersionCheckDlg.IsNewVersion(ShareData, T.Result))
                           {
                               CVersionCheckDlg.ShowNewVersion(ShareData, T.Result);
                           }
                       }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
