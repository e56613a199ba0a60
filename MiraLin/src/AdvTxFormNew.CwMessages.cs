/*
 * Handles editing of CW messages 8 to 10 and the CW speed and delay sliders, writing the results
 * into shared FDMDUO fields. Each edit button works as a two-press toggle tracked by its editmsgN
 * flag: the first press clears the text box and relabels the buttons, and the second validates the
 * text, stores it and restores the labels. A valid save also sets UI_MsgCWstate to a code tied to
 * that slot. The scroll handlers copy each slider value to FDMDUO and echo it in a label.
 */
namespace MiraLin
{
    #region Using Directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    #endregion using directives
    public partial class AdvTxFormNew : System.Windows.Forms.Form
    {
        private void btnEditMsg8_Click(object sender, EventArgs e)
        {
            // An editmsg8 value of 0 means idle and 1 means editing; any other value makes a press
            // do nothing.
            if (editmsg8 == 0)
            {
                // The box is cleared rather than loaded with the stored message, so editing starts
                // from empty text.
                txtmsg8.Text = "";
                btnEditMsg8.Text = "SAVE";
                btnSendMsg8.Text = "CANC";
                editmsg8 = 1;
            }
            else if (editmsg8 == 1)
            {
                // Text is uppercased before it is checked and stored, so "cq de" is saved as "CQ
                // DE".
                String temparrstring = txtmsg8.Text.ToUpper();

                // Empty text, or any character returned by GetInvalidFileNameChars such as '/', is
                // rejected. editmsg8 stays 1, so the user remains in edit mode.
                if (!string.IsNullOrEmpty(temparrstring) && temparrstring.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
                {
                    // Slot 8 maps to zero-based index 7. The matching handlers use 8 for slot 9
                    // and 9 for slot 10.
                    FDMDUO.CWMessage[7] = temparrstring;
                    // The state code is set only after the message is stored. Slots 8, 9 and 10
                    // use 18, 19 and 20.
                    FDMDUO.UI_MsgCWstate = 18;
                    btnEditMsg8.Text = "EDIT";
                    btnSendMsg8.Text = "SEND";
                    editmsg8 = 0;
                }
                else
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void btnEditMsg9_Click(object sender, EventArgs e)
        {
            if (editmsg9 == 0)
            {
                txtmsg9.Text = "";
                btnEditMsg9.Text = "SAVE";
                btnSendMsg9.Text = "CANC";
                editmsg9 = 1;
            }
            else if (editmsg9 == 1)
            {
                String temparrstring = txtmsg9.Text.ToUpper();

                if (!string.IsNullOrEmpty(temparrstring) && temparrstring.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
                {
                    FDMDUO.CWMessage[8] = temparrstring;
                    FDMDUO.UI_MsgCWstate = 19;
                    btnEditMsg9.Text = "EDIT";
                    btnSendMsg9.Text = "SEND";
                    editmsg9 = 0;
                }
                else
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void btnEditMsg10_Click(object sender, EventArgs e)
        {
            if (editmsg10 == 0)
            {
                txtmsg10.Text = "";
                btnEditMsg10.Text = "SAVE";
                btnSendMsg10.Text = "CANC";
                editmsg10 = 1;
            }
            else if (editmsg10 == 1)
            {
                String temparrstring = txtmsg10.Text.ToUpper();

                if (!string.IsNullOrEmpty(temparrstring) && temparrstring.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
                {
                    FDMDUO.CWMessage[9] = temparrstring;
                    FDMDUO.UI_MsgCWstate = 20;
                    btnEditMsg10.Text = "EDIT";
                    btnSendMsg10.Text = "SEND";
                    editmsg10 = 0;
                }
                else
                {
                    MessageBox.Show("Invalid char on CW message!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void barSpeedCW_Scroll(object sender, ScrollEventArgs e)
        {
            FDMDUO.UI_FDMDuoSpeedTxCW = barSpeedCW.Value;
            // The "0" format shows the speed as a whole number, so a slider value of 25 displays
            // as "25".
            lblSpeedCW.Text = String.Format("{0}", FDMDUO.UI_FDMDuoSpeedTxCW.ToString("0"));
        }

        private void barDelayCW_Scroll(object sender, ScrollEventArgs e)
        {
            FDMDUO.UI_FDMDuoDelayCW = barDelayCW.Value;
            // A slider value of 150 displays as "150ms".
            lblDelayCW.Text = String.Format("{0}ms", FDMDUO.UI_FDMDuoDelayCW.ToString("0"));
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while the base class
            // is called in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


    }
}
