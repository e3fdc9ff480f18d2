/*
 * Connects to a projector over TCP, waits for its greeting, sends one command and records the
 * reply into the shared projector data. The constructor connects and starts an asynchronous read,
 * and each finished read is passed to the main form's thread, where ReadData decodes it under a
 * lock. A PJLINK greeting triggers TX_Start, which prefixes an MD5 digest when the greeting
 * carries a random number. A % reply is applied through SetState and shown through IStateView, and
 * then the socket is closed, so each instance handles a single exchange.
 */
using DllShare;
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace DllProjectorCont
{
	public class CClient
	{
		/// <summary>
		/// Held by ReadData so decoding and re-arming the read never overlap.
		/// </summary>
		private readonly object SemaphoRx = new object();

		private Form MainForm = null;
		private IStateView ViewInterface = null;

		private CProjectorBaseData PD = null;
		private TcpClient Client = null;
		protected NetworkStream stream = null;

		internal CLiteBuffer InData;
		internal CBuffer OutBuffer;

		internal CCommandData TxCommand;

		//
		//　通信クラスのインスタンスを作成し、プロジェクタへ接続する
		//　　   _MainForm:　　メインフォーム
		//　　　 _ViewInterface: 状態表示に関する情報を取得するインターフェース(メインフォーム)
		//		 _PD: プロジェクタの情報に関するデータ(プロジェクタのコモンデータ）
		//		 CommandData: 送信するコマンド
		//
		public CClient(Form _MainForm, IStateView _ViewInterface, CProjectorBaseData _PD, CCommandData CommandData)
		{
			MainForm = _MainForm;
			ViewInterface = _ViewInterface;
			PD = _PD;
			TxCommand = CommandData;

			ClientConnect();
		}

		//プロジェクタへ接続し、受信を開始する
		private void ClientConnect()
		{
			InData = new CLiteBuffer(200);
			OutBuffer = new CBuffer(200);
			try
			{
				// Connects synchronously inside the constructor; any failure leaves Client null,
				// so no read is started and nothing is sent.
				Client = new TcpClient(PD.IpAddress, PD.PortNo) { SendBufferSize = 1000,ReceiveBufferSize= 1000 };
			}
			
			catch
			{ ;
				Client = null;
			}
			if (Client != null)
			{
				try
				{
					stream = Client.GetStream();
					stream.ReadTimeout = 30000;
					stream.WriteTimeout = 30000;

					//ここでは非同期で読み込み開始
					stream.BeginRead(InData.GetBuffer(), 0, InData.GetSize(), new AsyncCallback(ReceiveDataCallback), stream);
				}
				catch
				{
					SocketClose();
				}
			}
		}

		//非同期読み込みが完了したときに呼び出される
		private void ReceiveDataCallback(IAsyncResult ar)
		{
			//パラメータから読み込みバイト数とNetworkStreamを取得
			NetworkStream stm = (NetworkStream)ar.AsyncState;

			// A read from a stream that SocketClose has since closed or cleared no longer matches,
			// so it is only finished and logged.
			if (stm == stream)
			{
				InData.SetBufByte(0);
				try
				{
					InData.SetBufByte(stream.EndRead(ar));
				}
				catch
				{
					SocketClose();
					return;
				}
				try
				{
					// Decoding runs on the form's thread through Invoke; any exception from Invoke
					// is swallowed.
					MainForm.Invoke(new ReadDataDelegate(ReadData));
				}
				catch
				{
					;
				}
			}
			else
			{
				try
				{
					stm.EndRead(ar);
				}
				catch
				{
					;
				}
				CSystemLog.WriteMessage("CProjector.ReceiveDataCallback()");
			}
		}


		//デコード処理
		internal void ReadData()
		{
			bool SocketError;
			SocketError = false;
			//ブロック開始
			lock (SemaphoRx)
			{
				string RxString = InData.GetString();

				if (!string.IsNullOrEmpty(RxString))
				{
					switch (RxString.Substring(0, 1))
					{
						case "P":
							// A greeting such as "PJLINK 1 abc" carries the random number from
							// index 9; "PJLINK 0" means no authentication.
							if (RxString.IndexOf("PJLINK ") == 0)
							{
								if (RxString.Length < 8)
								{
									SocketError = true;
									break;
								}
								switch (RxString.Substring(7, 1))
								{
									case "1":
										if (RxString.Length < 9)
										{
											SocketError = true;
											break;
										}
										string RandomNumber = RxString.Substring(9);
										TX_Start(RandomNumber);
										break;
									case "0":
										TX_Start(null);
										break;
									default:
										SocketError = true;
										break;

								}

							}
							// Other text starting with P leaves SocketError false, so the read is
							// armed again.
							break;
						case "%":
							if (RxString.Length < 7)
							{
								SocketError = true;
								break;
							}
							// String数列から成分を分解
							CCommandData data = new CCommandData(RxString.Substring(2, 4), RxString.Substring(6, 1), RxString.Substring(7));
							SetState(data);
							ViewInterface.StateView(PD, data);
							// Any reply ends the exchange, so the socket is closed after it.
							SocketError = true;
							break;
						default:
							SocketError = true;
							break;
					}

				}
				else
				{
					// 受信なし (プロジェクタが切断した)
					SocketError = true;
				}

				if (SocketError)
				{
					SocketClose();
				}
				else
				{
					//非同期受信開始
					try
					{
						stream.BeginRead(InData.GetBuffer(), 0, InData.GetSize(), new AsyncCallback(ReceiveDataCallback), stream);
					}
					catch
					{
						SocketClose();
						CSystemLog.WriteMessage("CProjector.NextReseiveSet()");
					}
				}


			//ブロック終了
			}
		}

		//状設定
		internal void SetState(CCommandData RxData)
		{
			// Only replies with "=" change state, and ERR1 to ERR4 are ignored. OK applies the
			// sent TxCommand if it was a set command with a space separator: sending "POWR 1" and
			// getting "POWR=OK" sets Power true.
			if (RxData.Separator == "=")
			{
				switch (RxData.Parameter)
				{
					case "ERR1":
					case "ERR2":
					case "ERR3":
					case "ERR4":
						break;
					case "OK":
						if (TxCommand.Separator == " ")
						{
							SetProjectorState(TxCommand);
						}
						break;
					default:
						if (RxData.Separator == "=")
						{
							SetProjectorState(RxData);
						}
						break;
				}
			}
		}

		private void SetProjectorState(CCommandData Data)
		{
            switch (Data.Command)
			{
				case "POWR":
					switch (Data.Parameter)
					{
						case "1":
							PD.Power = true;
							break;
						case "0":
							PD.Power = false;
							break;
					}
					break;
				case "INPT":
					// Input becomes the first index whose code equals the parameter; with no match
					// it keeps its old value.
					for (int ii = 0; ii < 10; ii++)
					{
						if (PD.InputDataList[ii] == Data.Parameter)
						{
							PD.Input = ii;
							break;
						}
					}
					break;
				case "AVMT":
					// A confirmed set command changes single bits, with 1 for video and 2 for
					// audio: Mute 2 with "11" becomes 3. A query reply replaces Mute, and other
					// codes leave it unchanged.
					if (Data.Separator== " ")
					{
						switch (Data.Parameter)
						{
							case "11":
								PD.Mute |= 1;
                                break;
							case "10":
								PD.Mute &= 254;
								break;
							case "21":
								PD.Mute |= 2;
                                break;
							case "20":
								PD.Mute &= 253;
								break;
							case "31":
								PD.Mute |= 3;
								break;
							case "30":
								PD.Mute &= 252;
								break;
						}
					}
					else
					{
						switch (Data.Parameter)
						{
							case "11":
								PD.Mute = 1;
								break;
							case "21":
								PD.Mute = 2;
								break;
							case "31":
								PD.Mute = 3;
								break;
							case "30":
								PD.Mute = 0;
								break;
						}
					}
					break;
                case "LAMP":
					// "1200 0 300 1" gives LampTime1 1200, skips the second field and gives
					// LampTime2 300. LampTime2 is set only when a fourth field follows, and a
					// parameter without spaces changes nothing.
					string LMP = Data.Parameter;
					while (true)
					{
						int Index = LMP.IndexOf(" ");
						if (Index > 0)
						{
							PD.LampTime1 = CFunction.ObjectToInt(LMP.Substring(0, Index));
							LMP = LMP.Substring(Index + 1);
							Index = LMP.IndexOf(" ");
							if (Index > 0)
							{
								LMP = LMP.Substring(Index + 1);
								Index = LMP.IndexOf(" ");
								if (Index > 0)
								{
									PD.LampTime2 = CFunction.ObjectToInt(LMP.Substring(0, Index));
								}
							}
						}
						break;
					}
					break;
                case "INST":
					break;
			}
		}

		//通信を閉じる
		internal void SocketClose()
		{
			// The null checks let this run more than once, and clearing stream sends any pending
			// read callback down the mismatch branch.
			if (stream != null)
			{
				stream.Close();
				stream.Dispose();
				stream = null;

			}
			if (Client != null)
			{
				Client.Close();
				Client = null;
			}
		}

		//送信開始
		public bool TX_Start(string RandomNumber)
		{
			bool ret = false;
			OutBuffer.SetWritePointer(0);
			// With a random number, the lowercase hex MD5 of the random number plus Password (32
			// characters) is written before "%1".
			if (!string.IsNullOrEmpty(RandomNumber))
			{
				byte[] textBytes;
				textBytes = System.Text.Encoding.UTF8.GetBytes(RandomNumber + PD.Password);
				using (var md5 = MD5.Create())
				{
					byte[] hashBytes = md5.ComputeHash(textBytes);
					string hashString = BitConverter.ToString(hashBytes).ToLower().Replace("-", "");
					textBytes = System.Text.Encoding.UTF8.GetBytes(hashString);
				};

				Array.Copy(textBytes, 0, OutBuffer.GetBuffer(), OutBuffer.GetWritePointer(), textBytes.Length);
				OutBuffer.AddWritePointer(textBytes.Length);
			}
			OutBuffer.SetDataByte((byte)'%');
			OutBuffer.SetDataByte((byte)'1');
			OutBuffer.SetDataString(TxCommand.Command);
			OutBuffer.SetDataString(TxCommand.Separator);
			OutBuffer.SetDataString(TxCommand.Parameter);
			OutBuffer.SetDataByte((byte)13);
			int DataNum = OutBuffer.GetWritePointer();
			try
			{
				// Any write failure, including a stream already cleared to null, closes the socket
				// and returns false.
				stream.Write(OutBuffer.GetBuffer(), 0, DataNum);
				ret = true;
			}
			catch
			{
				SocketClose();
			}
			return ret;
		}



	}
}
