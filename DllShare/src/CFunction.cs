/*
 * Small helpers that turn flags and objects into display text or numbers, plus a timer restart.
 */
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>
    /// 共通関数
    /// </summary>
    public static class CFunction
    {
        /// <summary>true: "○"　false: ""</summary>
        public static string Getマル(bool Flag)
        {
            return Flag ? "○" : "";
        }

        /// <summary>true: "ON"　false: "OFF"</summary>
        public static string GetOnOff(bool Flag)
        {
            return Flag ? "ON" : "OFF";
        }

        /// <summary>数値に変換 (数値でない場合は 0)</summary>
        public static int ObjectToInt(object Value)
        {
            // This goes through ObjectToString, so null and any text that int.TryParse rejects
            // give 0. For example, "12" gives 12 and "1.5" gives 0.
            int.TryParse(ObjectToString(Value), out int Result);
            return Result;
        }

        /// <summary>文字列に変換 (null は "")</summary>
        public static string ObjectToString(object Value)
        {
            return (Value == null) ? "" : Value.ToString();
        }

        /// <summary>タイマーを停止し、間隔を設定して再スタート</summary>
        public static void TimerReStart(Timer T, int Interval)
        {
            // Stopping first makes the new interval count from now, not from the previous tick.
            T.Stop();
            T.Interval = Interval;
            T.Start();
        }
    }
}
