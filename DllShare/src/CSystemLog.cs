/*
 * Appends one timestamped line per call to SystemLog.txt in the folder from
 * CApp.GetUserAppDataPath, creating the folder first; a shared lock keeps calls from different
 * threads from interleaving their writes.
 */
using System;
using System.IO;

namespace DllShare
{
    /// <summary>
    /// システムログ (アプリケーションデータフォルダの SystemLog.txt に追記)
    /// </summary>
    public static class CSystemLog
    {
        private static readonly object LockObject = new object();

        public static void WriteMessage(string Message)
        {
            // 受信スレッドからも呼ばれるため排他
            lock (LockObject)
            {
                Directory.CreateDirectory(CApp.GetUserAppDataPath());
                File.AppendAllText(CApp.GetUserAppDataPath() + "\\SystemLog.txt",
                                   DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + Message + Environment.NewLine);
            }
        }
    }
}
