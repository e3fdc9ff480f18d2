using System;

namespace DllShare
{
    /// <summary>
    /// アプリケーション共通情報。Program.Main で Setup を呼んでから使用する
    /// </summary>
    public static class CApp
    {
        //-----------------------------
        //  メンバー変数
        //-----------------------------

        // DllShare が値を保存するレジストリキー (HKEY_CURRENT_USER 以下)
        internal static string RegistryKey = "";

        /// <summary>
        /// 初期化 (レジストリキーの設定)
        /// </summary>
        /// <param name="_RegistryKey">例: Software\メーカー\アプリ名\</param>
        public static void Setup(string _RegistryKey)
        {
            RegistryKey = _RegistryKey.TrimEnd('\\');
        }

        /// <summary>
        /// ユーザーのアプリケーションデータフォルダ (末尾の区切り無し)
        /// ApplicationData + レジストリキーから先頭の Software\ を除いたもの
        /// </summary>
        public static string GetUserAppDataPath()
        {
            string Key = RegistryKey;
            if (Key.StartsWith(@"Software\", StringComparison.OrdinalIgnoreCase))
            {
                Key = Key.Substring(@"Software\".Length);
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Key;
        }
    }
}
