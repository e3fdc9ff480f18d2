using System.IO;
using System.Linq;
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
            File.Delete(CApp.GetUserAppDataPath() + "\\DATA\\ScheduleData.xbak");
            File.WriteAllText(TestUi.DataPath,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><CDataBackup><ProjectorList>"
                + string.Concat(Names.Select(N => "<CProjector><PD><Name>" + N + "</Name><IpAddress>127.0.0.1</IpAddress><PortNo>" + Port + "</PortNo>" + Extra + "</PD></CProjector>"))
                + "</ProjectorList><SchedulePatternList>" + Patterns + "</SchedulePatternList></CDataBackup>");
        }

        internal static string[] ListedNames(CMainForm Main)
        {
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
    }
}
