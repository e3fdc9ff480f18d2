/*
 * Wraps one projector's CProjectorData: schedule calls are handed straight to it, and commands are
 * wrapped in a CCommandData and sent on a thread-pool task by constructing a CClient with the main
 * form and this projector's data. ReqInfo sends four status queries, and TimerAction, when the
 * data reports a due schedule, turns each scheduled entry into a power, input or mute command and
 * then clears that schedule.
 */
using System;
using System.Threading.Tasks;

using DllProjectorCont;
using DllShare;

namespace プロジェクタ自動制御
{
    public class CProjector 
    {
        /// <summary>
        /// Created with the projector; CMainForm.StateView finds a projector's grid row by
        /// comparing this reference.
        /// </summary>
        public CProjectorData PD;

        public CProjector()
        {
            PD = new CProjectorData();
        }

        /// <summary>
        /// Gives the grid its displayed name, since the grid cell holds the CProjector itself.
        /// </summary>
        public override string ToString()
        {
            return PD.Name;
        }


        /// <summary>
        /// 非同期でプロジェクタへの送信開始
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="Separator"></param>
        /// <param name="Data"></param>
        internal void SendCommand(string Command, string Separator, string Data)
        {
            var TxData = new CCommandData(Command, Separator, Data);

            // Returns without waiting: each call starts its own task, so the four queries in
            // ReqInfo are sent independently of one another.
            SendStartAsync(TxData);
        }

        /// <summary>
        /// 非同期処理
        /// </summary>
        /// <param name="CommandData"></param>
        /// <returns></returns>
        private async Task SendStartAsync(CCommandData CommandData)
        {
            await Task.Run( ()=> DoWork(CommandData) );
        }

        /// <summary>
        /// 送受信処理
        /// </summary>
        /// <param name="CommandData"></param>
        void DoWork(CCommandData CommandData)
        {
            // Only the CClient construction runs here, on the task's thread; the object is not
            // kept after it.
            var Client = new CClient(CMainForm.MainForm,CMainForm.MainForm, PD, CommandData);
        }


        /// <summary>
        /// 指定されたスケジュールパターンをTODAYに設定
        /// </summary>
        /// <param name="NowDate"></param>
        internal void SetTodaySchedule(CAction Action,DateTime NowDate)
        {

            PD.SetTodaySchedule(Action, NowDate);
        }

        internal void SetManualSchedule(CAction Action, DateTime NowDate, CSchedulePattern SP)
        {

            PD.SetManualSchedule(Action,NowDate, SP);
        }

        /// <summary>
        /// スケジュールパターンを適用するかを調べて適用する
        /// </summary>
        /// <param name="NowDate"></param>
        /// <param name="SP"></param>
        internal void SchedulePatternChange(DateTime NowDate, CSchedulePattern SP )
        {
            PD.SchedulePatternChange(NowDate, SP );
        }

        /// <summary>
        /// ポーリング
        /// </summary>
        internal void ReqInfo()
        {
            SendCommand("POWR", " ", "?");
            SendCommand("INPT", " ", "?");
            SendCommand("AVMT", " ", "?");
            SendCommand("LAMP", " ", "?");
        }

        internal void SendPower(bool On)
        {
            if (On)
            {
                SendCommand("POWR", " ", "1");
            }
            else
            {
                SendCommand("POWR", " ", "0");
                SendCommand("LAMP", " ", "?");  // 電源OFF時は続けてランプ情報請求コマンドを送信
            }

        }

        internal void SendInputSelect(int SelectNo)
        {
            // SelectNo indexes PD.InputDataList and the stored string is sent as the INPT
            // argument, so it must be a valid index.
            SendCommand("INPT", " ", PD.InputDataList[SelectNo]);
        }

        internal void SendMute(string Type,bool On)
        {
            if (On)
            {
                // The argument is the type digit followed by 1 or 0, e.g. type "3" with On gives
                // "31".
                SendCommand("AVMT", " ", Type + "1");
            }
            else
            {
                SendCommand("AVMT", " ", Type + "0");
            }
        }

        internal void TimerAction(DateTime NowTime)
        {
            if ( PD.TimerAction(NowTime) )
            {
                // スケジュール時間になったので指定された動作を実行して、実行スケジュールをクリアする
                foreach(var n in PD.NextSchedule.TypeList)
                {
                    // Type 0 is power and 1 is input; 2, 3 and 4 are mute sent with type digits
                    // "3", "1" and "2"; any other value sends nothing.
                    switch(n.Type)
                    {
                        case 0:
                            SendPower(n.OnOff);
                            break;
                        case 1:
                            SendInputSelect(n.InputSelect);
                            break;

                        case 2:
                            SendMute("3", n.OnOff);
                            break;

                        case 3:
                            SendMute("1", n.OnOff);
                            break;

                        case 4:
                            SendMute("2", n.OnOff);
                            break;

                    }
                }

                PD.NextSchedule = null;
            }
        }

    }
}
