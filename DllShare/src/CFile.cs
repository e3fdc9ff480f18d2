/*
 * Guards loading and saving of a settings file with one backup copy. The caller's error flag,
 * passed by reference, links the two load helpers. After a failed read, LoadErrorAction sets the
 * flag, and LoadFileSet then copies the backup over the file for a second read. A second failure
 * clears the flag so loading gives up with defaults. FileBackup copies the file aside before a
 * save.
 */
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>
    /// 設定ファイルの読み込み準備とバックアップ
    /// </summary>
    public static class CFile
    {
        /// <summary>
        /// ファイルロード前の準備。false の場合は読み込みを終了する
        /// Error: 前回の読み込みでエラーがあった場合 true (バックアップから復元する)
        /// </summary>
        public static bool LoadFileSet(ref bool Error, string Path, string BackupPath)
        {
            if (!Error)
            {
                // ファイルが無い場合は読み込み終了
                return File.Exists(Path);
            }

            //--------------------------
            // バックアップから復元
            //--------------------------
            if (!File.Exists(BackupPath))
            {
                MessageBox.Show("バックアップファイルがありません。設定を初期化します。");
                Error = false;
                return false;
            }
            // This overwrites the broken file, so the retry reads the backup. The flag stays true,
            // so if that read also fails, it reaches the second branch of LoadErrorAction.
            File.Copy(BackupPath, Path, true);
            return true;
        }

        /// <summary>
        /// 読み込みエラー時の処理。１回目はバックアップから復元、２回目は読み込み終了
        /// </summary>
        public static void LoadErrorAction(ref bool Error, string Name)
        {
            if (!Error)
            {
                MessageBox.Show(Name + "が壊れています。バックアップから復元します。");
                Error = true;
            }
            else
            {
                MessageBox.Show(Name + "のバックアップも読み込めません。設定を初期化します。");
                Error = false;
            }
        }

        /// <summary>
        /// 保存前にファイルをバックアップ
        /// </summary>
        public static void FileBackup(string Path, string BackupPath)
        {
            if (File.Exists(Path))
            {
                File.Copy(Path, BackupPath, true);
            }
        }
    }
}
