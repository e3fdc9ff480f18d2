// スタンドイン: PJLink class 1 のプロジェクタ (実機の代わり)。
// 127.0.0.1 の指定ポートで待ち受け、電源・入力・ミュート・ランプの問い合わせと設定に
// 自分の状態から答える。接続ごとの送受信を表示する。
//   使い方: PJLinkProjector.exe [--port 4352] [--password 文字列] [--lamp 時間]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace PJLinkProjector
{
    public class CProjectorStub
    {
        private readonly string Password;       // null: 認証なし
        private readonly object Lock = new object();
        private TcpListener Listener;

        public bool Power;
        public string Input = "11";
        public int Mute;                        // bit0: 映像 bit1: 音声
        public int LampHours;

        public CProjectorStub(string _Password, int _LampHours)
        {
            Password = _Password;
            LampHours = _LampHours;
        }

        public int Start(int Port)
        {
            Listener = new TcpListener(IPAddress.Loopback, Port);
            Listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)Listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            Listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient Client = Listener.AcceptTcpClient();
                    new Thread(() => Serve(Client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // 停止
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient Client)
        {
            using (Client)
            using (NetworkStream Stream = Client.GetStream())
            {
                string Random = null;
                if (Password == null)
                {
                    Send(Stream, "PJLINK 0");
                }
                else
                {
                    Random = Guid.NewGuid().ToString("N").Substring(0, 8);
                    Send(Stream, "PJLINK 1 " + Random);
                }

                string Line;
                while ((Line = ReadLine(Stream)) != null)
                {
                    Console.WriteLine("<- " + Line);
                    if (Random != null)
                    {
                        // 最初のコマンドの前に MD5(乱数 + パスワード) の 32 桁
                        if (Line.Length < 32 || Line.Substring(0, 32) != Md5(Random + Password))
                        {
                            Send(Stream, "PJLINK ERRA");
                            return;
                        }
                        Line = Line.Substring(32);
                        Random = null;
                    }
                    Send(Stream, Answer(Line));
                }
            }
        }

        /// <summary>コマンド "%1CMMD P" への応答</summary>
        public string Answer(string Line)
        {
            if (Line.Length < 8 || !Line.StartsWith("%1") || Line[6] != ' ')
            {
                return "%1" + (Line.Length >= 6 ? Line.Substring(2, 4) : "????") + "=ERR1";
            }
            string Command = Line.Substring(2, 4);
            string Parameter = Line.Substring(7);
            return "%1" + Command + "=" + Execute(Command, Parameter);
        }

        private string Execute(string Command, string Parameter)
        {
            lock (Lock)
            {
                switch (Command)
                {
                    case "POWR":
                        // Power changes at once and a query answers only 0 or 1, unlike PJLink
                        // projectors, which can also report 2 (cooling) and 3 (warming up).
                        if (Parameter == "?") return Power ? "1" : "0";
                        if (Parameter != "0" && Parameter != "1") return "ERR2";
                        Power = Parameter == "1";
                        return "OK";
                    case "INPT":
                        // Any code from 11 to 59 is accepted, unlike a PJLink projector, which
                        // answers ERR2 for an input it does not have.
                        if (Parameter != "?" && !(Parameter.Length == 2 && Parameter[0] >= '1' && Parameter[0] <= '5' && Parameter[1] >= '1' && Parameter[1] <= '9')) return "ERR2";
                        if (!Power) return "ERR3";
                        if (Parameter == "?") return Input;
                        Input = Parameter;
                        return "OK";
                    case "AVMT":
                        if (Parameter != "?" && !(Parameter.Length == 2 && "123".IndexOf(Parameter[0]) >= 0 && "01".IndexOf(Parameter[1]) >= 0)) return "ERR2";
                        if (!Power) return "ERR3";
                        if (Parameter == "?")
                        {
                            switch (Mute)
                            {
                                case 1: return "11";
                                case 2: return "21";
                                case 3: return "31";
                                default: return "30";
                            }
                        }
                        int Bits = Parameter[0] - '0';
                        Mute = (Parameter[1] == '1') ? (Mute | Bits) : (Mute & ~Bits);
                        return "OK";
                    case "LAMP":
                        if (Parameter != "?") return "ERR2";
                        // Reports one lamp whose hours stay at the start-up value, unlike a
                        // projector whose lamp counter grows while it is on.
                        return LampHours.ToString() + (Power ? " 1" : " 0");
                    default:
                        return "ERR1";
                }
            }
        }

        private static void Send(NetworkStream Stream, string Text)
        {
            Console.WriteLine("-> " + Text);
            byte[] Bytes = Encoding.ASCII.GetBytes(Text + "\r");
            Stream.Write(Bytes, 0, Bytes.Length);
        }

        private static string ReadLine(NetworkStream Stream)
        {
            StringBuilder Text = new StringBuilder();
            try
            {
                int Data;
                while ((Data = Stream.ReadByte()) >= 0)
                {
                    if (Data == '\r') return Text.ToString();
                    Text.Append((char)Data);
                }
            }
            catch (IOException)
            {
            }
            return null;
        }

        private static string Md5(string Text)
        {
            using (MD5 Md5 = MD5.Create())
            {
                return BitConverter.ToString(Md5.ComputeHash(Encoding.ASCII.GetBytes(Text))).Replace("-", "").ToLower();
            }
        }

        public static void Main(string[] args)
        {
            int Port = 4352;
            string Password = null;
            int Lamp = 0;
            for (int ii = 0; ii + 1 < args.Length; ii += 2)
            {
                switch (args[ii])
                {
                    case "--port": Port = int.Parse(args[ii + 1]); break;
                    case "--password": Password = args[ii + 1]; break;
                    case "--lamp": Lamp = int.Parse(args[ii + 1]); break;
                }
            }
            CProjectorStub Stub = new CProjectorStub(Password, Lamp);
            Stub.Start(Port);
            Console.WriteLine("PJLink プロジェクタ (スタンドイン) 127.0.0.1:" + Port + (Password == null ? " 認証なし" : " 認証あり") + " ランプ " + Lamp + " 時間");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
