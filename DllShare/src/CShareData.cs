/*
 * Carries one product's fixed identity values and enforces its trial period. OpenCheck records the
 * first launch date under the user registry key from CApp.Setup, so Setup must run first. It ends
 * the process once more than TrialDays days have passed. SupportWebAddress reads the support site
 * base from the application configuration file, and the version check and bug report addresses are
 * built on it.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DllShare
{
    /// <summary>
    /// シェアウェア共有データ (名称・バージョン・試用期間など)
    /// </summary>
    public class CShareData
    {
        //-----------------------------
        //  メンバー変数
        //-----------------------------
        public readonly string Name;            // 製品名
        public readonly string Version;         // バージョン
        public readonly string Date;            // リリース日
        public readonly int    Year;            // 著作権年
        public readonly string ProductCode;     // 製品コード (PO...)
        public readonly string RegistCode;      // 登録コード (SR...)
        public readonly int    TrialDays;       // 試用日数

        // 初回起動日を保存するレジストリの値の名前
        internal const string FirstDateName = "FirstDate";

        /// <summary>
        /// コンストラクタ。最後の２つの数値は使用しない
        /// </summary>
        public CShareData(string _Name, string _Version, string _Date, int _Year, string _ProductCode, string _RegistCode, int _TrialDays, int _Reserve1, int _Reserve2)
        {
            Name        = _Name;
            Version     = _Version;
            Date        = _Date;
            Year        = _Year;
            ProductCode = _ProductCode;
            RegistCode  = _RegistCode;
            TrialDays   = _TrialDays;
        }

        /// <summary>
        /// サポートサイトのアドレス (設定ファイルの appSettings: SupportWebAddress)
        /// </summary>
        public static string SupportWebAddress
        {
            get { return ConfigurationManager.AppSettings["SupportWebAddress"]; }
        }

        /// <summary>
        /// 試用期間のチェック。初回起動時に日付を記録し、試用日数を過ぎていたら終了する
        /// </summary>
        public void OpenCheck()
        {
            DateTime FirstDate;
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(CApp.RegistryKey))
            {
                string Value = Key.GetValue(FirstDateName) as string;
                // The value is stored as yyyy/MM/dd in the invariant culture. A missing value, or
                // one that doesn't match that exact form, takes the first-launch path and is
                // rewritten with today.
                if (!DateTime.TryParseExact(Value, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out FirstDate))
                {
                    // 初回起動
                    FirstDate = DateTime.Today;
                    Key.SetValue(FirstDateName, FirstDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                }
            }

            // Both dates are at midnight, so TotalDays is whole. With TrialDays 30, the day 30
            // days after first launch still runs, and the day after that exits.
            if ((DateTime.Today - FirstDate).TotalDays > TrialDays)
            {
                MessageBox.Show("試用期間が終了しました。", Name);
                Environment.Exit(0);
            }
        }
    }
}
