/*
 * Exercises PJLink traffic between the application's clients and a local CProjectorStub on a
 * loopback port. The first three tests write data pointing at the port that Start returns and open
 * the main window. They then check the projector data and the values CProjectorStub ends with
 * after Stop. The last two tests use CClient directly: one against a bare TcpListener that closes
 * after reading a command, and one feeding replies straight into SetState.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DllProjectorCont;
using PJLinkProjector;
using Xunit;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>PJLink プロジェクタ (スタンドイン) との送受信</summary>
    public class PJLinkTests
    {
        /// <summary>
        /// Reads a named column of the first row, so these tests rely on the projector they save
        /// being listed first.
        /// </summary>
        private static string Cell(CMainForm Main, string Column)
        {
            return TestUi.Get<DataGridView>(Main, "DGV_ProjectorList").Rows[0].Cells[Column].Value.ToString();
        }

        [Fact]
        public void ManualControl_PowerAndInput_UpdateStateAndList()
        {
            var Stub = new CProjectorStub(null, 100);
            int Port = Stub.Start(0);
            TestUi.Run(() =>
            {
                // Ten input codes are saved. B_Input2 selects index 1, whose code 32 is what
                // CProjectorStub must end with, and the list shows it as DIGITAL 2.
                MainWindowTests.WriteData(Port, "<InputDataList><string>11</string><string>32</string>" + string.Concat(Enumerable.Repeat("<string>01</string>", 8)) + "</InputDataList>", "", "会議室A");
                TestUi.MainForm(Main =>
                {
                    var PD = Main.Action.ProjectorList[0].PD;
                    bool Lit = false;
                    // The handler is registered before the double click that opens the dialog.
                    // Setting DialogResult to Cancel ends the modal dialog.
                    TestUi.When<CManualAction>(Dlg =>
                    {
                        TestUi.Click(Dlg, "B_Power");
                        Assert.True(TestUi.Pump(() => PD.GetPower()));
                        TestUi.Click(Dlg, "B_Input2");
                        Assert.True(TestUi.Pump(() => PD.GetInput() == 1));
                        TestUi.Click(Dlg, "B_映像ミュート");
                        Assert.True(TestUi.Pump(() => PD.GetMute() == 1));
                        // A yellow back color marks a button whose state is on. The result is kept
                        // in Lit and asserted after the dialog has closed, outside the handler.
                        Lit = TestUi.Get<Button>(Dlg, "B_Power").BackColor == Color.Yellow && TestUi.Get<Button>(Dlg, "B_Input2").BackColor == Color.Yellow;
                        // 点灯しているボタンは OFF を送り、消灯する
                        TestUi.Click(Dlg, "B_映像ミュート");
                        Assert.True(TestUi.Pump(() => PD.GetMute() == 0));
                        Lit &= TestUi.Get<Button>(Dlg, "B_映像ミュート").BackColor != Color.Yellow;
                        Dlg.DialogResult = DialogResult.Cancel;
                    });
                    // Column index 5 and row 0 are passed to the grid's double-click handler,
                    // which opens the CManualAction dialog handled above.
                    TestUi.DoubleClick(Main, "DGV_ProjectorList_CellMouseDoubleClick", 5, 0);

                    Assert.True(Lit);
                    Assert.Equal(new[] { "ON", "DIGITAL 2" }, new[] { Cell(Main, "C_電源"), Cell(Main, "C_Input") });

                    // 現在行が無い時は何もしない
                    TestUi.Get<DataGridView>(Main, "DGV_ProjectorList").CurrentCell = null;
                    TestUi.Call(Main, "B_手動制御_Click", null, null);
                });
            });
            Stub.Stop();
            Assert.Equal(new object[] { true, "32" }, new object[] { Stub.Power, Stub.Input });
        }

        [Fact]
        public void Authentication_WrongPasswordIsRefused()
        {
            var Stub = new CProjectorStub("secret", 0);
            int Port = Stub.Start(0);
            TestUi.Run(() =>
            {
                // Both projectors point at the same port and carry the wrong password from the
                // saved data. Only the second is corrected in memory before sending.
                MainWindowTests.WriteData(Port, "<Password>wrong</Password>", "", "会議室A", "会議室B");
                TestUi.MainForm(Main =>
                {
                    var Wrong = Main.Action.ProjectorList[0];
                    var Right = Main.Action.ProjectorList[1];
                    Right.PD.Password = "secret";
                    Wrong.SendPower(true);
                    // The predicate never succeeds, so this is a fixed wait of up to 1000 ms
                    // before checking that nothing changed.
                    TestUi.Pump(() => false, 1000);
                    Assert.False(Stub.Power || Wrong.PD.GetPower());

                    Right.SendPower(true);
                    Assert.True(TestUi.Pump(() => Right.PD.GetPower()));
                    Assert.False(Wrong.PD.GetPower());
                });
            });
            Stub.Stop();
            Assert.True(Stub.Power);
        }

        [Fact]
        public void Schedule_StepIsSentAtItsTime()
        {
            var Stub = new CProjectorStub(null, 0);
            int Port = Stub.Start(0);
            // Due is three seconds ahead. The step keeps only its time of day on a fixed date, and
            // only Due's weekday gets the pattern.
            DateTime Due = DateTime.Now.AddSeconds(3);
            TestUi.Run(() =>
            {
                // DayOfWeek numbers Sunday as 0, so the seven entries follow that order, and only
                // the entry at Due's index names the pattern 朝.
                string Week = string.Concat(Enumerable.Range(0, 7).Select(D => D == (int)Due.DayOfWeek ? "<string>朝</string>" : "<string />"));
                string Pattern = "<CSchedulePattern><Name>朝</Name><List><CScheduleData><TypeList>"
                               + "<CTimerControlType><Type>0</Type><OnOff>true</OnOff><InputSelect>0</InputSelect></CTimerControlType>"
                               + "</TypeList><Time>" + Due.ToString("2000-01-01THH:mm:ss") + "</Time></CScheduleData></List></CSchedulePattern>";
                MainWindowTests.WriteData(Port, "<WeekSchedule>" + Week + "</WeekSchedule>", Pattern, "会議室A");
                TestUi.MainForm(Main =>
                {
                    Assert.Equal("朝", Cell(Main, "C_スケジュール"));
                    // The 8000 ms limit covers the three-second lead plus the time to connect and
                    // send.
                    Assert.True(TestUi.Pump(() => Main.Action.ProjectorList[0].PD.GetPower(), 8000));
                    Assert.Equal("ON", Cell(Main, "C_電源"));
                });
            });
            Stub.Stop();
            Assert.True(Stub.Power);
        }

        [Fact]
        public void ProjectorClosesWithoutReply_ClientCloses()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            var Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            var PD = new CProjectorBaseData() { IpAddress = "127.0.0.1", PortNo = ((IPEndPoint)Listener.LocalEndpoint).Port };
            TestUi.Run(() =>
            {
                using (var Main = new Form())
                {
                    // Reading Handle makes the window handle exist now, because Invoke on a
                    // control without a handle fails.
                    IntPtr Handle = Main.Handle;   // Invoke の宛先
                    var Client = new CClient(Main, null, PD, new CCommandData("POWR", " ", "1"));
                    using (var Projector = Listener.AcceptSocket())
                    {
                        // PJLINK 0 is the protocol greeting that asks for no authentication, after
                        // which the client sends its command.
                        Projector.Send(Encoding.ASCII.GetBytes("PJLINK 0\r"));
                        Assert.True(TestUi.Pump(() => Projector.Available > 0));
                        Projector.Receive(new byte[100]);
                    }
                    // The client must set its private stream field to null after the peer closes.
                    // TestUi.Get reads the field by name, so renaming it breaks this test.
                    Assert.True(TestUi.Pump(() => TestUi.Get<NetworkStream>(Client, "stream") == null));
                }
            });
            Listener.Stop();
        }

        [Fact]
        public void SetState_AppliesRepliesAndIgnoresErrors()
        {
            var PD = new CProjectorBaseData() { IpAddress = "127.0.0.1", PortNo = 9 };
            PD.InputDataList[3] = "31";
            // TxCommand starts as POWR 1, so the OK reply below counts as confirmation of power
            // on.
            var Client = new CClient(null, null, PD, new CCommandData("POWR", " ", "1"));

            // An ERR reply changes nothing, so power stays off.
            Client.SetState(new CCommandData("POWR", "=", "ERR3"));
            Assert.False(PD.GetPower());
            Client.SetState(new CCommandData("POWR", "=", "OK"));
            Assert.True(PD.GetPower());

            Client.SetState(new CCommandData("INPT", "=", "31"));
            // Code 31 is found at index 3 of InputDataList. Code 59 is not in the list, so the
            // input stays at 3.
            Client.SetState(new CCommandData("INPT", "=", "59"));
            Assert.Equal(3, PD.GetInput());

            Client.SetState(new CCommandData("AVMT", "=", "21"));
            Assert.Equal("音声ON", PD.GetMuteString());
            // An OK reply carries no value, so the mute state comes from the command that was
            // sent: 11 gives 3 and 20 gives 1. A reply with a value, such as 30, gives 0 directly.
            Client.TxCommand = new CCommandData("AVMT", " ", "11");
            Client.SetState(new CCommandData("AVMT", "=", "OK"));
            Assert.Equal(3, PD.GetMute());
            Client.TxCommand = new CCommandData("AVMT", " ", "20");
            Client.SetState(new CCommandData("AVMT", "=", "OK"));
            Assert.Equal(1, PD.GetMute());
            Client.SetState(new CCommandData("AVMT", "=", "30"));
            Assert.Equal(0, PD.GetMute());

            // A LAMP reply lists hours and an on/off status for each lamp. The hours 1200 and 300
            // are taken, and the status values 1 and 0 are skipped.
            Client.SetState(new CCommandData("LAMP", "=", "1200 1 300 0"));
            Assert.Equal(new[] { 1200, 300 }, new[] { PD.LampTime1, PD.LampTime2 });
        }
    }
}
