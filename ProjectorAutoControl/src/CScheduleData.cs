/*
 * Holds one scheduled time and the list of control actions to run at that time, and turns the
 * actions into one line of display text. Each CTimerControlType entry carries a Type code from 0
 * to 4 (power, input, audio-video mute, video mute, audio mute), an on/off flag and an input
 * index.
 */
using System;
using System.Collections.Generic;

namespace プロジェクタ自動制御
{
    public class CScheduleData
    {
        public List<CTimerControlType> TypeList;
        /// <summary>
        /// Time starts from a fixed DateTime value rather than the type's default.
        /// </summary>
        public DateTime Time = new DateTime(2000, 1, 1);
        //-----------------------------------------------------------------------------
        public CScheduleData()
        {
            TypeList = new List<CTimerControlType>();
        }
        //-----------------------------------------------------------------------------
        public string GetActionString(DllProjectorCont.CProjectorBaseData PD)
        {
            // " ; " goes only between entries, and an empty list gives "". For power on followed
            // by video mute off, the result is "電源 ON    ; 映像ミュート OFF   ".
            string Token = "";
            foreach (CTimerControlType A in TypeList)
            {
                if (!string.IsNullOrEmpty(Token))
                {
                    Token += " ; ";
                }

                // A Type code outside 0 to 4 adds no text of its own.
                switch (A.Type)
                {
                    case 0:
                        Token += "電源 " + GetOnOff(A.OnOff);
                        break;
                    case 1:
                        // Without projector data the input is shown 1-based, so InputSelect 0 reads
                        // "INPUT1".
                        if (PD == null)
                        {
                            Token += "入力 = INPUT" + DllShare.CFunction.ObjectToString(A.InputSelect + 1);
                        }
                        else
                        {
                            // When projector data is given, the input's display name comes from
                            // that projector instead of a generic number.
                            Token += "入力 = " + PD.GetInputButtonName(A.InputSelect);
                        }
                        break;
                    case 2:
                        Token += "映像・音声ミュート " + GetOnOff(A.OnOff);
                        break;
                    case 3:
                        Token += "映像ミュート " + GetOnOff(A.OnOff);
                        break;
                    case 4:
                        Token += "音声ミュート " + GetOnOff(A.OnOff);
                        break;
                }
            }
            return Token;
        }
        //-----------------------------------------------------------------------------
        private string GetOnOff(bool OnOff)
        {
            // The trailing spaces are part of the result and appear in every joined string.
            return OnOff ? "ON   " : "OFF   ";
        }
        //-----------------------------------------------------------------------------
    }
    //-----------------------------------------------------------------------------
    public class CTimerControlType
    {
        /// <summary>
        /// The code is read by GetActionString: 1 uses InputSelect as a zero-based index, and the
        /// other codes use OnOff.
        /// </summary>
        public int Type;
        public bool OnOff;
        public int InputSelect;
        //-------------------------------------------
        public CTimerControlType()
        {
        }
        //-------------------------------------------
        public CTimerControlType(int _Type, bool _OnOff, int _InputSelect)
        {
            Type = _Type;
            OnOff = _OnOff;
            InputSelect = _InputSelect;
        }
    }
}
