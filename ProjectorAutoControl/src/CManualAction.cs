/*
 * Dialog for commanding one projector by hand: power, picture and sound mute, and ten input
 * selections. ButtonView enables and labels the input buttons from the projector's PD data, then
 * ButtonStateView paints the live state, lighting active buttons in ButtonColor. Each click
 * handler sends a command through PJ. The power and mute handlers read their button's current
 * color to decide which way to switch, so the painted state doubles as the toggle state. Shown
 * appends the projector's text to the title and runs the first ButtonView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace プロジェクタ自動制御
{
    public partial class CManualAction : Form
    {
        internal CProjector PJ;

        /// <summary>
        /// Serves both as the highlight and as the marker the click handlers test; any other color
        /// reads as off.
        /// </summary>
        private readonly Color ButtonColor = Color.Yellow;

        public CManualAction(CProjector _PJ)
        {
            InitializeComponent();

            PJ = _PJ;
        }

        /// <summary>
        /// Shown fires once per form instance, so the title suffix is added a single time.
        /// </summary>
        private void CManualAction_Shown(object sender, EventArgs e)
        {
            this.Text += " : " + PJ.ToString();

            ButtonView();
        }
        internal void ButtonView()
        {
            var Data = PJ.PD;
            // An input is enabled unless its entry starts with "0"; each of the ten entries must
            // hold at least one character for Substring(0, 1).
            B_Input1.Enabled = Data.InputDataList[0].Substring(0, 1) != "0";
            B_Input2.Enabled = Data.InputDataList[1].Substring(0, 1) != "0";
            B_Input3.Enabled = Data.InputDataList[2].Substring(0, 1) != "0";
            B_Input4.Enabled = Data.InputDataList[3].Substring(0, 1) != "0";
            B_Input5.Enabled = Data.InputDataList[4].Substring(0, 1) != "0";
            B_Input6.Enabled = Data.InputDataList[5].Substring(0, 1) != "0";
            B_Input7.Enabled = Data.InputDataList[6].Substring(0, 1) != "0";
            B_Input8.Enabled = Data.InputDataList[7].Substring(0, 1) != "0";
            B_Input9.Enabled = Data.InputDataList[8].Substring(0, 1) != "0";
            B_Input10.Enabled = Data.InputDataList[9].Substring(0, 1) != "0";

            // Labels come from GetInputButtonName with the same zero-based index that the click
            // handlers send.
            B_Input1.Text = Data.GetInputButtonName(0);
            B_Input2.Text = Data.GetInputButtonName(1);
            B_Input3.Text = Data.GetInputButtonName(2);
            B_Input4.Text = Data.GetInputButtonName(3);
            B_Input5.Text = Data.GetInputButtonName(4);
            B_Input6.Text = Data.GetInputButtonName(5);
            B_Input7.Text = Data.GetInputButtonName(6);
            B_Input8.Text = Data.GetInputButtonName(7);
            B_Input9.Text = Data.GetInputButtonName(8);
            B_Input10.Text = Data.GetInputButtonName(9);

            ButtonStateView(Data);
        }
        /// <summary>
        /// With null data every button keeps whatever color and state it already had.
        /// </summary>
        private void ButtonStateView(DllProjectorCont.CProjectorBaseData Data)
        {
            // Highlighting uses BackColor. Under Mono, UseVisualStyleBackColor = true does not remove
            // it, so every button's color is reset first and only the lit ones are set again.
            if (Data != null)
            {
                foreach (GroupBox G in new[] { groupBox2, groupBox6, groupBox3 })
                {
                    foreach (Control B in G.Controls) B.ResetBackColor();
                }
                if (Data.GetPower())
                {
                    B_Power.BackColor = ButtonColor;
                }
                else
                {
                    B_Power.UseVisualStyleBackColor = true;
                }

                // Mute codes: 1 lights picture, 2 lights sound, 3 lights all three buttons, and
                // any other value lights none; the mute click handlers send the same codes.
                switch (Data.GetMute())
                {
                    case 1:
                        B_映像音声ミュート.UseVisualStyleBackColor = true;
                        B_映像ミュート.BackColor = ButtonColor;
                        B_音声ミュート.UseVisualStyleBackColor = true;
                        break;
                    case 2:
                        B_映像音声ミュート.UseVisualStyleBackColor = true;
                        B_映像ミュート.UseVisualStyleBackColor = true;
                        B_音声ミュート.BackColor = ButtonColor;
                        break;
                    case 3:
                        B_映像音声ミュート.BackColor = ButtonColor;
                        B_映像ミュート.BackColor = ButtonColor;
                        B_音声ミュート.BackColor = ButtonColor;
                        break;
                    default:
                        B_映像音声ミュート.UseVisualStyleBackColor = true;
                        B_映像ミュート.UseVisualStyleBackColor = true;
                        B_音声ミュート.UseVisualStyleBackColor = true;
                        break;
                }

                B_Input1.UseVisualStyleBackColor = true;
                B_Input2.UseVisualStyleBackColor = true;
                B_Input3.UseVisualStyleBackColor = true;
                B_Input4.UseVisualStyleBackColor = true;
                B_Input5.UseVisualStyleBackColor = true;
                B_Input6.UseVisualStyleBackColor = true;
                B_Input7.UseVisualStyleBackColor = true;
                B_Input8.UseVisualStyleBackColor = true;
                B_Input9.UseVisualStyleBackColor = true;
                B_Input10.UseVisualStyleBackColor = true;

                // GetInput is zero-based, so 0 lights B_Input1 and 9 lights B_Input10; a value
                // outside 0 to 9 leaves every input unlit.
                switch (Data.GetInput())
                {
                    case 0: B_Input1.BackColor = ButtonColor; break;
                    case 1: B_Input2.BackColor = ButtonColor; break;
                    case 2: B_Input3.BackColor = ButtonColor; break;
                    case 3: B_Input4.BackColor = ButtonColor; break;
                    case 4: B_Input5.BackColor = ButtonColor; break;
                    case 5: B_Input6.BackColor = ButtonColor; break;
                    case 6: B_Input7.BackColor = ButtonColor; break;
                    case 7: B_Input8.BackColor = ButtonColor; break;
                    case 8: B_Input9.BackColor = ButtonColor; break;
                    case 9: B_Input10.BackColor = ButtonColor; break;
                }
            }
        }

        private void B_Power_Click(object sender, EventArgs e)
        {
            // The button is yellow only when highlighted, so the value sent is the opposite of the
            // shown power state.
            PJ.SendPower(B_Power.BackColor != ButtonColor);
        }
        /// <summary>
        /// Sends code 3 with the inverse of its highlight; while combined mute is shown all three
        /// buttons are yellow, so this sends false.
        /// </summary>
        private void B_映像音声ミュート_Click(object sender, EventArgs e)
        {
            PJ.SendMute("3", B_映像音声ミュート.BackColor != ButtonColor);
        }
        /// <summary>
        /// Sends code 1 for picture; if only sound is muted this button is unlit and a click sends
        /// true.
        /// </summary>
        private void B_映像ミュート_Click(object sender, EventArgs e)
        {
            PJ.SendMute("1", B_映像ミュート.BackColor != ButtonColor);
        }
        /// <summary>
        /// Sends code 2 for sound; under combined mute it is lit, so a click sends false.
        /// </summary>
        private void B_音声ミュート_Click(object sender, EventArgs e)
        {
            PJ.SendMute("2", B_音声ミュート.BackColor != ButtonColor);
        }

        /// <summary>
        /// Input handlers send fixed indexes 0 to 9 with no toggle; a button disabled by ButtonView
        /// raises no Click from the user.
        /// </summary>
        private void B_Input1_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(0);
        }
        private void B_Input2_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(1);
        }
        private void B_Input3_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(2);
        }
        private void B_Input4_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(3);
        }
        private void B_Input5_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(4);
        }
        private void B_Input6_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(5);
        }
        private void B_Input7_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(6);
        }
        private void B_Input8_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(7);
        }
        private void B_Input9_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(8);
        }
        private void B_Input10_Click(object sender, EventArgs e)
        {
            PJ.SendInputSelect(9);
        }
    }
}
