/*
 * Holds one projector's connection settings and input labels, plus the power, mute and input state
 * that CClient writes from replies. Settings and lamp times can be copied between instances. The
 * reported state is only read, through getters that turn it into display text.
 */
namespace DllProjectorCont
{

	//プロジェクター状態情報管理クラス
	public class CProjectorBaseData
	{
		public bool Active = false;

		public string Name = "";
		public string IpAddress = "";
		public int PortNo =4352;
		public string Password = "JBMIAProjectorLink";

		public int LampTime1 = 0;
		public int LampTime2 = 0;
		public int LampWarnTime = 2000;

		//入力ポート名
		public string[] InputNameList = new string[10];
		//入力ポートデータ
		public string[] InputDataList = new string[10];

		//プロジェクター状態（プロジェクタから送られた状態）
		internal bool Power = false;
		/// <summary>
		/// Value 1 means video muted, 2 audio and 3 both, matching GetMuteString.
		/// </summary>
		internal int Mute = 0;
		/// <summary>
		/// Stays -1 until an input reply matches, so GetInputName returns an empty string.
		/// </summary>
		internal int Input = -1;


		/// <summary>
		/// Each of the 10 inputs starts unnamed with code "01".
		/// </summary>
		public CProjectorBaseData()
		{
			for (int ii = 0; ii < 10;ii++)
			{
				InputNameList[ii] = "";
				InputDataList[ii] = "01";
			}
		}

		public CProjectorBaseData(int Number)
		{
			this.Name ="プロジェクタ "+Number.ToString();
			for (int ii = 0; ii < 10; ii++)
			{
				InputNameList[ii] = "";
				InputDataList[ii] = "01";
			}
		}
		//==================================================
		//設定データのコピー
		//==================================================
		public void Copy(CProjectorBaseData CData)
		{
			// Power, Mute and Input are not copied, so the target keeps its reported state.
			Active = CData.Active;
			Name = CData.Name;
			IpAddress = CData.IpAddress;
			PortNo = CData.PortNo;
			Password = CData.Password;
			LampTime1 = CData.LampTime1;
			LampTime2 = CData.LampTime2;
			LampWarnTime = CData.LampWarnTime;
			for (int ii = 0; ii < 10; ii++)
			{
				InputNameList[ii] = CData.InputNameList[ii];
				InputDataList[ii] = CData.InputDataList[ii];
			}
		}
		//===========================================================
		//プロジェクタ設定情報取得
		//===========================================================

		//電源取得（ON=TRUE）
		public bool GetPower()
		{
			return Power;
		}

		//Muteの状態を返す
		public  int GetMute()
		{
			return Mute;
		}

		//入力取得
		public int GetInput()
		{
			return Input;
		}

		//入力名取得
		public string GetInputName()
		{
			return GetInputButtonName(Input);
		}

		public string GetInputButtonName(int Number)
		{

			// Outside 0 to 9 the result is empty.
			if (Number>= 0 && Number <= 9)
			{
				if (string.IsNullOrEmpty(InputNameList[Number]))
				{
					// Without a custom name the two-character code is shown: "31" gives "DIGITAL
					// 1". An unknown first character gives "INPUT" and the one-based index.
					string index = InputDataList[Number].Substring(0, 1);
					string value = InputDataList[Number].Substring(1, 1);
					switch (index)
					{
						case "1":
							return "RGB " + value;

						case "2":
							return "VIDEO " + value;
						case "3":
							return "DIGITAL " + value;
						case "4":
							return "STORAGE " + value;
						case "5":
							return "NETWORK "+ value;
						default:
							return "INPUT " +(Number+1).ToString();
					}
				}
				else
				{
					return InputNameList[Number];
				}
			}

			return "";
		}

		public string GetMuteString()
		{
			switch (Mute)
			{
				case 0:
					return "OFF";
				case 1:
					return "映像ON";
				case 2:
					return "音声ON";
				case 3:
					return "映像音声ON";
				default:
					return "-";
			}
		}
	}
}
