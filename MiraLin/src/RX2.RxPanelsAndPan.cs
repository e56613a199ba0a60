/*
 * Positions four receiver info panels around the spectrum plot and waterfall, and fills and
 * enables the per-receiver volume, pan and squelch controls from the receiver models in
 * HwFlux.VRXVector. It also moves remote-control callbacks onto the UI thread, smooths the S-meter
 * reading, and answers some IRemoteCmd queries. VRXStatusVector holds each receiver's button state
 * (Off, On or Selected) and is read by the layout, the active-receiver lookup and the remote state
 * query. DisponiPannelliGrafico runs the layout through RxInfoPanelPosition and then sets the
 * z-order. EnablePanControl updates the checkboxes, redraws their images through the matching
 * SetRxNPanButtonEnabled, and then refreshes the receiver buttons.
 */
namespace MiraLin
{
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Net.NetworkInformation;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Cryptography;
    using System.Timers;
    using System.Windows.Forms;
    using static MiraLin.Form1;

    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Sets only the Y coordinate of each of the four panel locations and edits the caller's
        /// array elements in place, so the X values the caller supplied are kept. Mode 0 anchors
        /// the panels to the top of plotter1, mode 1 anchors them to the bottom of
        /// evrivexWaterfall1, and any other mode leaves the array unchanged. SizeVector and
        /// LocationVector must each have at least four entries.
        /// </summary>
        private void RxInfoPanelPosition(int mode, System.Drawing.Size[] SizeVector, ref Point[] LocationVector)
        {
            // All four panels start on the same row, 35 pixels (0x23) above the plotter's top
            // edge, before any overlap is resolved.
            if (mode == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    LocationVector[i].Y = this.plotter1.Top - 0x23;
                }
                // In Stack mode each active panel i pushes every intersecting active panel j down
                // to 1 pixel below i's bottom edge. This is one pass in index order: a panel moved
                // for an earlier i is tested again against later panels, so the result depends on
                // the order of the indices.
                if (this.DuoPanelPosition == FdmDuoPanelPosition.Stack)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                // Panels whose status is Off take no part in the stacking and keep
                                // the row set above.
                                if ((this.VRXStatusVector[j] != VRXButtonStatus.Off) && this.PanelIntersect(i, j, LocationVector, SizeVector))
                                {
                                    LocationVector[j].Y = LocationVector[i].Y + SizeVector[i].Height + 1;
                                }
                            }
                        }
                    }
                }
            }
            // Mode 1 can run after mode 0 in the same call from DisponiPannelliGrafico; it resets
            // every Y, so nothing from the earlier placement carries over.
            if (mode == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The panel tops start at the waterfall's bottom edge. Stacking then grows
                    // upward, so each panel that is moved ends up above the panel it overlaps.
                    LocationVector[i].Y = this.evrivexWaterfall1.Bottom;
                }
                if (this.DuoPanelPosition == FdmDuoPanelPosition.Stack)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (this.VRXStatusVector[i] != VRXButtonStatus.Off)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                if ((this.VRXStatusVector[j] != VRXButtonStatus.Off) && this.PanelIntersect(i, j, LocationVector, SizeVector))
                                {
                                    // The moved panel's top is set to i's top minus i's height
                                    // minus 1, using i's height rather than j's. For example, if i
                                    // is at Y=500 with height 30, j moves to Y=469.
                                    LocationVector[j].Y = LocationVector[i].Y - SizeVector[i].Height - 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses where the receiver info panels go and returns which placement was used. It
        /// returns 0 when the panels fit over the plot, 1 when the plot is visible but the stacked
        /// panels would hang below its bottom edge and the waterfall anchor was used instead, and 2
        /// when the plot is hidden. In Overlap mode it also brings the active receiver's panel to
        /// the front.
        /// </summary>
        private int DisponiPannelliGrafico(System.Drawing.Size[] SizeVector, Point[] LocationVector)
        {
            int num = 0;
            if (this.plotter1.Visible)
            {
                this.RxInfoPanelPosition(0, SizeVector, ref LocationVector);
                // The lowest panel edge is measured across all four panels, including those whose
                // status is Off. For example, panel tops at 100, 131 and 162 with height 30 give
                // bottom = 192.
                int bottom = LocationVector[0].Y + SizeVector[0].Height;
                for (int i = 1; i < 4; i++)
                {
                    if ((LocationVector[i].Y + SizeVector[i].Height) > bottom)
                    {
                        bottom = LocationVector[i].Y + SizeVector[i].Height;
                    }
                }
                // A panel edge exactly equal to plotter1.Bottom still counts as fitting; only a
                // strictly larger value switches to the waterfall anchor.
                if (bottom > this.plotter1.Bottom)
                {
                    this.RxInfoPanelPosition(1, SizeVector, ref LocationVector);
                    num = 1;
                }
            }
            else
            {
                // With the plot hidden there is nothing to anchor to at the top, so the waterfall
                // placement is used directly.
                this.RxInfoPanelPosition(1, SizeVector, ref LocationVector);
                num = 2;
            }
            // In Overlap mode the panels are not moved apart, so the z-order decides which panel
            // shows. Child index 0 is the front-most control in WinForms. For example, if receiver
            // 2 is active, panRx3 goes to the front, with panRx1, panRx2 and panRx4 behind it in
            // that order.
            if (this.DuoPanelPosition == FdmDuoPanelPosition.Overlap)
            {
                // GetActiveRxId returns 0 when no receiver is Selected, so panRx1 comes to the
                // front in that case. Any other return value leaves the z-order unchanged.
                switch (this.GetActiveRxId())
                {
                    case 0:
                        this.panelMain.Controls.SetChildIndex(this.panRx1, 0);
                        this.panelMain.Controls.SetChildIndex(this.panRx2, 1);
                        this.panelMain.Controls.SetChildIndex(this.panRx3, 2);
                        this.panelMain.Controls.SetChildIndex(this.panRx4, 3);
                        break;

                    case 1:
                        this.panelMain.Controls.SetChildIndex(this.panRx1, 1);
                        this.panelMain.Controls.SetChildIndex(this.panRx2, 0);
                        this.panelMain.Controls.SetChildIndex(this.panRx3, 2);
                        this.panelMain.Controls.SetChildIndex(this.panRx4, 3);
                        break;

                    case 2:
                        this.panelMain.Controls.SetChildIndex(this.panRx1, 1);
                        this.panelMain.Controls.SetChildIndex(this.panRx2, 2);
                        this.panelMain.Controls.SetChildIndex(this.panRx3, 0);
                        this.panelMain.Controls.SetChildIndex(this.panRx4, 3);
                        break;

                    case 3:
                        this.panelMain.Controls.SetChildIndex(this.panRx1, 1);
                        this.panelMain.Controls.SetChildIndex(this.panRx2, 2);
                        this.panelMain.Controls.SetChildIndex(this.panRx3, 3);
                        this.panelMain.Controls.SetChildIndex(this.panRx4, 0);
                        break;
                }
            }
            return num;
        }

        /// <summary>
        /// Maps a receiver button state to colors. Off shows the receiver color as text on a
        /// transparent background, On fills the button with that color and uses black text, and
        /// Selected looks like On but also shows the PictureBox marker. Any state outside these
        /// three leaves the controls as they were.
        /// </summary>
        private void SetVrxButtonStatus(Button VrxButton, PictureBox VrxPict, VRXButtonStatus BtnStatus, Color BtnColor)
        {
            switch (BtnStatus)
            {
                case VRXButtonStatus.Off:
                    VrxButton.BackColor = Color.Transparent;
                    VrxButton.ForeColor = BtnColor;
                    VrxPict.Visible = false;
                    break;

                case VRXButtonStatus.On:
                    VrxButton.BackColor = BtnColor;
                    VrxButton.ForeColor = Color.Black;
                    VrxPict.Visible = false;
                    break;

                case VRXButtonStatus.Selected:
                    VrxButton.BackColor = BtnColor;
                    VrxButton.ForeColor = Color.Black;
                    VrxPict.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Returns the index of the first receiver whose status is Selected, scanning from 0. If
        /// none is Selected the result is 0, so callers cannot tell receiver 0 apart from no
        /// selection.
        /// </summary>
        private int GetActiveRxId()
        {
            int num = 0;
            for (int i = 0; i < this.VRXStatusVector.Length; i++)
            {
                if (this.VRXStatusVector[i] == VRXButtonStatus.Selected)
                {
                    num = i;
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Copies the state of all four receiver models into the volume panel: pan checkboxes, both
        /// output volumes, mute, squelch on/off and squelch level. The four blocks are the same
        /// except for the receiver index and the control names. Setting a TrackBar Value outside
        /// its Minimum..Maximum throws, so both volumes must already lie in the volume bars'
        /// ranges.
        /// </summary>
        private void LoadRxVolPanel()
        {
            VRX vrx = this.HwFlux.VRXVector[0];
            // UI_AudioPan is a bit mask: bit 0 is output 1 left, bit 1 is output 1 right, bit 2 is
            // output 2 left and bit 3 is output 2 right. For example, 0x0A (binary 1010) checks
            // only Vol1R and Vol2R.
            byte uI_AudioPan = vrx.UI_AudioPan;
            this.chkRx1Vol1L.Checked = (uI_AudioPan & 1) == 1;
            this.chkRx1Vol1R.Checked = (uI_AudioPan & 2) == 2;
            this.chkRx1Vol2L.Checked = (uI_AudioPan & 4) == 4;
            this.chkRx1Vol2R.Checked = (uI_AudioPan & 8) == 8;
            this.lblRx1Vol1Val.Text = $"{vrx.UI_AudioOutVolume.ToString()}%";
            this.lblRx1Vol2Val.Text = $"{vrx.UI_AudioOutVolume2.ToString()}%";
            this.barRx1Vol1.Value = vrx.UI_AudioOutVolume;
            this.barRx1Vol2.Value = vrx.UI_AudioOutVolume2;
            this.chkRx1Mute.Checked = vrx.UI_MuteStatus;
            this.chkRx1Sql.Checked = vrx.UI_SquelchActive;
            // The squelch bar works on a scale offset by +140 from the dBm value, so -120 dBm maps
            // to bar value 20.
            float num2 = vrx.UI_SquelchValue + 140f;
            if (num2 < this.barRx1Sql.Minimum)
            {
                num2 = this.barRx1Sql.Minimum;
                // When the level is out of range it is clamped, and the clamped value is written
                // back to the receiver model. This keeps the model, the label and the bar position
                // in agreement, so loading the panel can change the stored squelch level.
                vrx.UI_SquelchValue = num2 - 140f;
            }
            if (num2 > this.barRx1Sql.Maximum)
            {
                num2 = this.barRx1Sql.Maximum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            // The "##0" format rounds to a whole number with no decimals. For example, -73.6 shows
            // as "-74dBm".
            this.lblRx1Sql.Text = $"{vrx.UI_SquelchValue.ToString("##0")}dBm";
            // The cast truncates toward zero. After clamping, the value is within the bar's range,
            // so the assignment cannot throw.
            this.barRx1Sql.Value = (int) num2;
            // Receiver 2 uses the same bit layout and the same squelch offset and clamp as
            // receiver 1.
            vrx = this.HwFlux.VRXVector[1];
            byte num3 = vrx.UI_AudioPan;
            this.chkRx2Vol1L.Checked = (num3 & 1) == 1;
            this.chkRx2Vol1R.Checked = (num3 & 2) == 2;
            this.chkRx2Vol2L.Checked = (num3 & 4) == 4;
            this.chkRx2Vol2R.Checked = (num3 & 8) == 8;
            this.lblRx2Vol1Val.Text = $"{vrx.UI_AudioOutVolume.ToString()}%";
            this.lblRx2Vol2Val.Text = $"{vrx.UI_AudioOutVolume2.ToString()}%";
            this.barRx2Vol1.Value = vrx.UI_AudioOutVolume;
            this.barRx2Vol2.Value = vrx.UI_AudioOutVolume2;
            this.chkRx2Mute.Checked = vrx.UI_MuteStatus;
            this.chkRx2Sql.Checked = vrx.UI_SquelchActive;
            // This clamp reuses barRx1Sql's Minimum and Maximum, as do the blocks for receivers 3
            // and 4.
            num2 = vrx.UI_SquelchValue + 140f;
            if (num2 < this.barRx1Sql.Minimum)
            {
                num2 = this.barRx1Sql.Minimum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            if (num2 > this.barRx1Sql.Maximum)
            {
                num2 = this.barRx1Sql.Maximum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            this.lblRx2Sql.Text = $"{vrx.UI_SquelchValue.ToString("##0")}dBm";
            this.barRx2Sql.Value = (int) num2;
            vrx = this.HwFlux.VRXVector[2];
            num3 = vrx.UI_AudioPan;
            this.chkRx3Vol1L.Checked = (num3 & 1) == 1;
            this.chkRx3Vol1R.Checked = (num3 & 2) == 2;
            this.chkRx3Vol2L.Checked = (num3 & 4) == 4;
            this.chkRx3Vol2R.Checked = (num3 & 8) == 8;
            this.lblRx3Vol1Val.Text = $"{vrx.UI_AudioOutVolume.ToString()}%";
            this.lblRx3Vol2Val.Text = $"{vrx.UI_AudioOutVolume2.ToString()}%";
            this.barRx3Vol1.Value = vrx.UI_AudioOutVolume;
            this.barRx3Vol2.Value = vrx.UI_AudioOutVolume2;
            this.chkRx3Mute.Checked = vrx.UI_MuteStatus;
            this.chkRx3Sql.Checked = vrx.UI_SquelchActive;
            num2 = vrx.UI_SquelchValue + 140f;
            if (num2 < this.barRx1Sql.Minimum)
            {
                num2 = this.barRx1Sql.Minimum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            if (num2 > this.barRx1Sql.Maximum)
            {
                num2 = this.barRx1Sql.Maximum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            this.lblRx3Sql.Text = $"{vrx.UI_SquelchValue.ToString("##0")}dBm";
            this.barRx3Sql.Value = (int) num2;
            vrx = this.HwFlux.VRXVector[3];
            num3 = vrx.UI_AudioPan;
            this.chkRx4Vol1L.Checked = (num3 & 1) == 1;
            this.chkRx4Vol1R.Checked = (num3 & 2) == 2;
            this.chkRx4Vol2L.Checked = (num3 & 4) == 4;
            this.chkRx4Vol2R.Checked = (num3 & 8) == 8;
            this.lblRx4Vol1Val.Text = $"{vrx.UI_AudioOutVolume.ToString()}%";
            this.lblRx4Vol2Val.Text = $"{vrx.UI_AudioOutVolume2.ToString()}%";
            this.barRx4Vol1.Value = vrx.UI_AudioOutVolume;
            this.barRx4Vol2.Value = vrx.UI_AudioOutVolume2;
            this.chkRx4Mute.Checked = vrx.UI_MuteStatus;
            this.chkRx4Sql.Checked = vrx.UI_SquelchActive;
            num2 = vrx.UI_SquelchValue + 140f;
            if (num2 < this.barRx1Sql.Minimum)
            {
                num2 = this.barRx1Sql.Minimum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            if (num2 > this.barRx1Sql.Maximum)
            {
                num2 = this.barRx1Sql.Maximum;
                vrx.UI_SquelchValue = num2 - 140f;
            }
            this.lblRx4Sql.Text = $"{vrx.UI_SquelchValue.ToString("##0")}dBm";
            this.barRx4Sql.Value = (int) num2;
        }

        /// <summary>
        /// Enables or disables the left/right pan checkboxes of one output for one receiver, then
        /// redraws their images. RxIdx is expected to be 0 to 3 and SoundCard 1 or 2. Any other
        /// SoundCard leaves the Enabled flags alone, but the image helper still treats it as output
        /// 2. Any other RxIdx skips both steps and only refreshes the receiver buttons.
        /// </summary>
        private void EnablePanControl(int RxIdx, int SoundCard, bool val)
        {
            switch (RxIdx)
            {
                case 0:
                    if (SoundCard == 1)
                    {
                        this.chkRx1Vol1L.Enabled = val;
                        this.chkRx1Vol1R.Enabled = val;
                    }
                    if (SoundCard == 2)
                    {
                        this.chkRx1Vol2L.Enabled = val;
                        this.chkRx1Vol2R.Enabled = val;
                    }
                    // The images are redrawn after Enabled is set, so they match the new state
                    // even though the helper reads only its arguments and the pan bits, not the
                    // checkbox flags.
                    this.SetRx1PanButtonEnabled(val, SoundCard);
                    break;

                case 1:
                    if (SoundCard == 1)
                    {
                        this.chkRx2Vol1L.Enabled = val;
                        this.chkRx2Vol1R.Enabled = val;
                    }
                    if (SoundCard == 2)
                    {
                        this.chkRx2Vol2L.Enabled = val;
                        this.chkRx2Vol2R.Enabled = val;
                    }
                    this.SetRx2PanButtonEnabled(val, SoundCard);
                    break;

                case 2:
                    if (SoundCard == 1)
                    {
                        this.chkRx3Vol1L.Enabled = val;
                        this.chkRx3Vol1R.Enabled = val;
                    }
                    if (SoundCard == 2)
                    {
                        this.chkRx3Vol2L.Enabled = val;
                        this.chkRx3Vol2R.Enabled = val;
                    }
                    this.SetRx3PanButtonEnabled(val, SoundCard);
                    break;

                case 3:
                    if (SoundCard == 1)
                    {
                        this.chkRx4Vol1L.Enabled = val;
                        this.chkRx4Vol1R.Enabled = val;
                    }
                    if (SoundCard == 2)
                    {
                        this.chkRx4Vol2L.Enabled = val;
                        this.chkRx4Vol2R.Enabled = val;
                    }
                    this.SetRx4PanButtonEnabled(val, SoundCard);
                    break;
            }
            // Runs for every call, including an unrecognized RxIdx, so the receiver buttons are
            // always redrawn after a pan change.
            this.RefreshVrxButtons();
        }

        /// <summary>
        /// Picks the background images for receiver 1's pan checkboxes. When the whole volume panel
        /// is disabled, all four checkboxes get the disabled images whatever the arguments are.
        /// Otherwise only the pair for the chosen output is updated. It shows On or Off from the
        /// matching UI_AudioPan bit, or the disabled images when ChkEnabled is false. SetRx2,
        /// SetRx3 and SetRx4 follow the same logic for receiver indexes 1 to 3.
        /// </summary>
        private void SetRx1PanButtonEnabled(bool ChkEnabled, int SoundCard)
        {
            if (this.panRx1Vol.Enabled)
            {
                if (SoundCard == 1)
                {
                    if (ChkEnabled)
                    {
                        // Bits 0 and 1 select output 1's left and right images. For example, with
                        // UI_AudioPan = 2, left shows btnLeftOff and right shows btnRightOn.
                        if ((this.HwFlux.VRXVector[0].UI_AudioPan & 1) == 1)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1L, "btnLeftOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1L, "btnLeftOff");
                        }
                        if ((this.HwFlux.VRXVector[0].UI_AudioPan & 2) == 2)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1R, "btnRightOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1R, "btnRightOff");
                        }
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1L, "btnLeftDis");
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1R, "btnRightDis");
                    }
                }
                else if (ChkEnabled)
                {
                    // Any SoundCard value other than 1 lands in this branch, which reads bits 2
                    // and 3 for output 2's pair.
                    if ((this.HwFlux.VRXVector[0].UI_AudioPan & 4) == 4)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2L, "btnLeftOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2L, "btnLeftOff");
                    }
                    if ((this.HwFlux.VRXVector[0].UI_AudioPan & 8) == 8)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2R, "btnRightOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2R, "btnRightOff");
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2L, "btnLeftDis");
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2R, "btnRightDis");
                }
            }
            else
            {
                // A disabled panel overrides everything, so a later call with the panel enabled is
                // needed before On/Off images appear again.
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol1R, "btnRightDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx1Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same image selection as for receiver 1, reading VRXVector[1] and gated on
        /// panRx2Vol.Enabled.
        /// </summary>
        private void SetRx2PanButtonEnabled(bool ChkEnabled, int SoundCard)
        {
            if (this.panRx2Vol.Enabled)
            {
                if (SoundCard == 1)
                {
                    if (ChkEnabled)
                    {
                        if ((this.HwFlux.VRXVector[1].UI_AudioPan & 1) == 1)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1L, "btnLeftOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1L, "btnLeftOff");
                        }
                        if ((this.HwFlux.VRXVector[1].UI_AudioPan & 2) == 2)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1R, "btnRightOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1R, "btnRightOff");
                        }
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1L, "btnLeftDis");
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1R, "btnRightDis");
                    }
                }
                else if (ChkEnabled)
                {
                    if ((this.HwFlux.VRXVector[1].UI_AudioPan & 4) == 4)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2L, "btnLeftOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2L, "btnLeftOff");
                    }
                    if ((this.HwFlux.VRXVector[1].UI_AudioPan & 8) == 8)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2R, "btnRightOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2R, "btnRightOff");
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2L, "btnLeftDis");
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2R, "btnRightDis");
                }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol1R, "btnRightDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx2Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same image selection as for receiver 1, reading VRXVector[2] and gated on
        /// panRx3Vol.Enabled.
        /// </summary>
        private void SetRx3PanButtonEnabled(bool ChkEnabled, int SoundCard)
        {
            if (this.panRx3Vol.Enabled)
            {
                if (SoundCard == 1)
                {
                    if (ChkEnabled)
                    {
                        if ((this.HwFlux.VRXVector[2].UI_AudioPan & 1) == 1)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1L, "btnLeftOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1L, "btnLeftOff");
                        }
                        if ((this.HwFlux.VRXVector[2].UI_AudioPan & 2) == 2)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1R, "btnRightOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1R, "btnRightOff");
                        }
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1L, "btnLeftDis");
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1R, "btnRightDis");
                    }
                }
                else if (ChkEnabled)
                {
                    if ((this.HwFlux.VRXVector[2].UI_AudioPan & 4) == 4)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2L, "btnLeftOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2L, "btnLeftOff");
                    }
                    if ((this.HwFlux.VRXVector[2].UI_AudioPan & 8) == 8)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2R, "btnRightOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2R, "btnRightOff");
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2L, "btnLeftDis");
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2R, "btnRightDis");
                }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol1R, "btnRightDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx3Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Same image selection as for receiver 1, reading VRXVector[3] and gated on
        /// panRx4Vol.Enabled.
        /// </summary>
        private void SetRx4PanButtonEnabled(bool ChkEnabled, int SoundCard)
        {
            if (this.panRx4Vol.Enabled)
            {
                if (SoundCard == 1)
                {
                    if (ChkEnabled)
                    {
                        if ((this.HwFlux.VRXVector[3].UI_AudioPan & 1) == 1)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1L, "btnLeftOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1L, "btnLeftOff");
                        }
                        if ((this.HwFlux.VRXVector[3].UI_AudioPan & 2) == 2)
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1R, "btnRightOn");
                        }
                        else
                        {
                            ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1R, "btnRightOff");
                        }
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1L, "btnLeftDis");
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1R, "btnRightDis");
                    }
                }
                else if (ChkEnabled)
                {
                    if ((this.HwFlux.VRXVector[3].UI_AudioPan & 4) == 4)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2L, "btnLeftOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2L, "btnLeftOff");
                    }
                    if ((this.HwFlux.VRXVector[3].UI_AudioPan & 8) == 8)
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2R, "btnRightOn");
                    }
                    else
                    {
                        ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2R, "btnRightOff");
                    }
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2L, "btnLeftDis");
                    ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2R, "btnRightDis");
                }
            }
            else
            {
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol1R, "btnRightDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2L, "btnLeftDis");
                ControlBackgroundImg.SetGuiItemBackImage(this.chkRx4Vol2R, "btnRightDis");
            }
        }

        /// <summary>
        /// Sets the LO frequency from a remote request. When called off the UI thread, it calls
        /// itself again on that thread through Invoke, which blocks until that call ends. The
        /// frequency is clamped into MinFreq..MaxFreq before SetLoFreq runs. For example, a request
        /// above MaxFreq is applied as MaxFreq.
        /// </summary>
        private void CbRemoteSetLoFreq(long val)
        {
            if (this.freqScrollBar1.InvokeRequired)
            {
                RemoteSetLoFreqCallback method = new RemoteSetLoFreqCallback(this.CbRemoteSetLoFreq);
                try
                {
                    // Any exception raised through Invoke is discarded, including one from the
                    // marshalled call itself, so a failed remote request is dropped without a
                    // report.
                    this.Invoke(method, new object[] { val });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (val < this.MinFreq)
                {
                    val = this.MinFreq;
                }
                if (val > this.MaxFreq)
                {
                    val = this.MaxFreq;
                }
                this.SetLoFreq(this.HwFlux, val, true, true, false);
            }
        }

        /// <summary>
        /// Applies a remote change to the frequency lock checkbox on the UI thread. The absolute
        /// lock is cleared first, even when the new value is false, so after this call chkLockAbs
        /// is never left checked.
        /// </summary>
        private void CbChkFreqLockChanged(bool isLockToCf)
        {
            if (this.chkFreqLock.InvokeRequired)
            {
                ChkFreqLockChangedCallback method = new ChkFreqLockChangedCallback(this.CbChkFreqLockChanged);
                try
                {
                    this.chkFreqLock.Invoke(method, new object[] { isLockToCf });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (this.chkLockAbs.Checked)
                {
                    this.chkLockAbs.Checked = false;
                }
                this.chkFreqLock.Checked = isLockToCf;
            }
        }

        /// <summary>
        /// Sets the absolute lock checkbox on the UI thread. Unlike the frequency lock callback, it
        /// does not touch chkFreqLock.
        /// </summary>
        private void CbChkFreqLockAbsChanged(bool isLockAbs)
        {
            if (this.chkLockAbs.InvokeRequired)
            {
                ChkFreqLockAbsChangedCallback method = new ChkFreqLockAbsChangedCallback(this.CbChkFreqLockAbsChanged);
                try
                {
                    this.chkLockAbs.Invoke(method, new object[] { isLockAbs });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.chkLockAbs.Checked = isLockAbs;
            }
        }

        private void CbBtnVRXChanged(Button Ctrl, int rxIdx, bool on)
        {
            if (Ctrl.InvokeRequired)
            {
                BtnVRXChangedCallback method = new BtnVRXChangedCallback(this.CbBtnVRXChanged);
                try
                {
                    Ctrl.Invoke(method, new object[] { rxIdx });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs BtnVRCk(0) on the UI thread, the same path a press of receiver 1's button takes;
        /// any exception from Invoke is discarded. The callbacks for receivers 2 to 4 do the same
        /// with indexes 1 to 3. RemoteCmdSetTxState uses these to select a receiver before changing
        /// its transmit state.
        /// </summary>
        private void CbBtnVRX1Changed()
        {
            if (this.btnVR1.InvokeRequired)
            {
                BtnVRX1ChangedCallback method = new BtnVRX1ChangedCallback(this.CbBtnVRX1Changed);
                try
                {
                    this.btnVR1.Invoke(method);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.BtnVRCk(0);
            }
        }

        /// <summary>
        /// Marshals to btnVR2's thread and then runs BtnVRCk(1).
        /// </summary>
        private void CbBtnVRX2Changed()
        {
            if (this.btnVR2.InvokeRequired)
            {
                BtnVRX2ChangedCallback method = new BtnVRX2ChangedCallback(this.CbBtnVRX2Changed);
                try
                {
                    this.btnVR2.Invoke(method);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.BtnVRCk(1);
            }
        }

        /// <summary>
        /// Marshals to btnVR3's thread and then runs BtnVRCk(2).
        /// </summary>
        private void CbBtnVRX3Changed()
        {
            if (this.btnVR3.InvokeRequired)
            {
                BtnVRX3ChangedCallback method = new BtnVRX3ChangedCallback(this.CbBtnVRX3Changed);
                try
                {
                    this.btnVR3.Invoke(method);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.BtnVRCk(2);
            }
        }

        /// <summary>
        /// Marshals to btnVR4's thread and then runs BtnVRCk(3).
        /// </summary>
        private void CbBtnVRX4Changed()
        {
            if (this.btnVR4.InvokeRequired)
            {
                BtnVRX4ChangedCallback method = new BtnVRX4ChangedCallback(this.CbBtnVRX4Changed);
                try
                {
                    this.btnVR4.Invoke(method);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.BtnVRCk(3);
            }
        }

        /// <summary>
        /// Sets the snap checkbox from a remote request on the UI thread; any exception from Invoke
        /// is discarded.
        /// </summary>
        private void CbChkSnapChanged(bool isSnap)
        {
            if (this.chkSnap.InvokeRequired)
            {
                ChkSnapChangedCallback method = new ChkSnapChangedCallback(this.CbChkSnapChanged);
                try
                {
                    this.chkSnap.Invoke(method, new object[] { isSnap });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                this.chkSnap.Checked = isSnap;
            }
        }

        /// <summary>
        /// Smooths a new S-meter reading given in dB. It does this in the linear amplitude domain
        /// with a one-pole filter: T1 is the time constant for rising or equal readings and T2 for
        /// falling ones. The result is stored as the displayed value and text. smVrxOut carries the
        /// filter state between calls, and the update runs even while muted.
        /// </summary>
        private void CalculateSMeter(double rxSMeterVal)
        {
            double num = 0.0;
            double DigitalVal = -151.0;
            double num3 = -151.0;
            // Converts the polling period into an update rate. For example, Delay_ms = 100 gives
            // 10 updates per second.
            double num4 = 1.0 / (this.Delay_ms * 0.001);
            // Each coefficient is exp(-1 / (time constant in seconds × update rate)). For example,
            // a 100 ms constant at 10 updates per second gives exp(-1) ≈ 0.368, and a larger
            // constant gives a slower response.
            double num5 = Math.Exp((double) (-1.0 / ((this.SmeterT1 / 1000f) * num4)));
            double num6 = Math.Exp((double) (-1.0 / ((this.SmeterT2 / 1000f) * num4)));
            // Converts from dB to amplitude: -80 dB becomes 1e-4.
            double num7 = Math.Pow(10.0, rxSMeterVal / 20.0);
            double num8 = this.smVrxOut;
            double num9 = Math.Pow(10.0, -7.0);
            // out = c × (previous − input) + input. For example, with previous = 1e-5 (-100 dB),
            // input = 1e-4 and c = 0.368, out ≈ 6.69e-5, which displays as about -83.5 dB.
            if (num7 < num8)
            {
                num9 = (num6 * (num8 - num7)) + num7;
            }
            else
            {
                num9 = (num5 * (num8 - num7)) + num7;
            }
            double num15 = num9;
            // Converts back to dB. The linear value is kept in smVrxOut so the next call filters
            // from it rather than from the rounded dB value.
            num = 20.0 * Math.Log10(num15);
            this.smVrxOut = num15;
            // smVrxAvgVector is a ring buffer of smoothed dB values. The index wraps to 0 once it
            // reaches the buffer length.
            this.smVrxAvgVector[this.smVrxAvgVectorIdx] = num;
            this.smVrxAvgVectorIdx++;
            if (this.smVrxAvgVectorIdx >= this.smVrxAvgVector.Length)
            {
                this.smVrxAvgVectorIdx = 0;
            }
            // x ends as the largest value currently held in the ring buffer.
            double x = this.smVrxAvgVector[0];
            for (int i = 0; i < this.smVrxAvgVector.Length; i++)
            {
                if (x < this.smVrxAvgVector[i])
                {
                    x = (float) this.smVrxAvgVector[i];
                }
            }
            bool flag = true;
            // When muted, the display does not follow the reading: the text becomes "--" and the
            // value -150. The filter state keeps updating anyway, so the meter continues from the
            // current level after unmute.
            if (this.Mute)
            {
                flag = false;
            }
            if (flag)
            {
                // FindSmeterValue turns the smoothed dB value into the display text; the value
                // shown numerically is the same smoothed dB cast to float.
                this.smVrxDisplString = this.FindSmeterValue(num, ref DigitalVal);
                this.FindSmeterValue(x, ref num3);
                this.smVrxDisplValue = (float) num;
            }
            else
            {
                this.smVrxDisplString = "--";
                this.smVrxDisplValue = -150f;
            }
        }

        /// <summary>
        /// These remote queries are not implemented on this form: each one sets its outputs to -1
        /// or "-1" and returns -1 without reading its other arguments.
        /// </summary>
        public int RemoteCmdGetGeneralState(int rxIdx, out string rxValue)
        {
            rxValue = "-1";
            return -1;
        }

        public int RemoteCmdBandFreq(int p2, int p3, string rxValue, out string txValue, int FREQ_LEN, int TYPE_LEN, int COLOR_LEN, int MAX_RECORD)
        {
            txValue = "-1";
            return -1;
        }

        public int RemoteCmdMemories(int p2, int p3, string rxValue, out string txValue, int CHAR_STARTSTOP, int FREQ_LEN, int LABEL_LEN, int MODE_LEN, int LIST_LEN, int MAX_RECORD)
        {
            txValue = "-1";
            return -1;
        }

        public int RemoteCmdGetRecState(int rxIdx, out int rxValue)
        {
            rxValue = -1;
            return -1;
        }

        public int RemoteCmdSetRecState(int rxIdx, int rxValue, string fileName)
        {
            return -1;
        }

        /// <summary>
        /// Reports whether a receiver's transmit checkbox is checked: rxValue is 1 or 0 and the
        /// return value is 1. For any other device name, or an rxIdx outside 0 to 3, both rxValue
        /// and the return value stay -1.
        /// </summary>
        public int RemoteCmdGetTxState(int rxIdx, out int rxValue)
        {
            int num = -1;
            rxValue = -1;
            // Transmit state is handled only when the device name is one of these two exact
            // strings; the comparison is case-sensitive.
            if ((this.DeviceName == "FDM-DUO") || (this.DeviceName == "FDM-DUOr"))
            {
                switch (rxIdx)
                {
                    case 0:
                        rxValue = this.chkTx1.Checked ? 1 : 0;
                        num = 1;
                        break;

                    case 1:
                        rxValue = this.chkTx2.Checked ? 1 : 0;
                        num = 1;
                        break;

                    case 2:
                        rxValue = this.chkTx3.Checked ? 1 : 0;
                        num = 1;
                        break;

                    case 3:
                        rxValue = this.chkTx4.Checked ? 1 : 0;
                        num = 1;
                        break;
                }
            }
            return num;
        }

        /// <summary>
        /// Sets a receiver's transmit checkbox from a remote request, under the same device-name
        /// check as the query. Only rxValue 1 means on, so 2 or -1 turns transmit off. If the
        /// target is not the active receiver, it is selected first through the button callback, so
        /// the checkbox changes on the receiver that is then active. It returns 1 when handled and
        /// -1 otherwise.
        /// </summary>
        public int RemoteCmdSetTxState(int rxIdx, int rxValue)
        {
            int num = -1;
            bool val = rxValue == 1;
            if ((this.DeviceName == "FDM-DUO") || (this.DeviceName == "FDM-DUOr"))
            {
                switch (rxIdx)
                {
                    case 0:
                        // The receiver is selected first so that ActiveRx points at the target
                        // before SetTxChkBoxCb runs.
                        if (this.ActiveRx.RxIdx != rxIdx)
                        {
                            this.CbBtnVRX1Changed();
                        }
                        this.SetTxChkBoxCb(this.chkTx1, val);
                        num = 1;
                        break;

                    case 1:
                        if (this.ActiveRx.RxIdx != rxIdx)
                        {
                            this.CbBtnVRX2Changed();
                        }
                        this.SetTxChkBoxCb(this.chkTx2, val);
                        num = 1;
                        break;

                    case 2:
                        if (this.ActiveRx.RxIdx != rxIdx)
                        {
                            this.CbBtnVRX3Changed();
                        }
                        this.SetTxChkBoxCb(this.chkTx3, val);
                        num = 1;
                        break;

                    case 3:
                        if (this.ActiveRx.RxIdx != rxIdx)
                        {
                            this.CbBtnVRX4Changed();
                        }
                        this.SetTxChkBoxCb(this.chkTx4, val);
                        num = 1;
                        break;
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the numeric value of a receiver's button state (Off, On or Selected) through
        /// Convert.ToInt32 on the enum, and returns 1. An rxIdx outside 0 to 3 leaves both rxValue
        /// and the return value at -1.
        /// </summary>
        public int RemoteCmdGetRxState(int rxIdx, out int rxValue)
        {
            int num = -1;
            rxValue = -1;
            switch (rxIdx)
            {
                case 0:
                    rxValue = Convert.ToInt32(this.VRXStatusVector[0]);
                    num = 1;
                    break;

                case 1:
                    rxValue = Convert.ToInt32(this.VRXStatusVector[1]);
                    num = 1;
                    break;

                case 2:
                    rxValue = Convert.ToInt32(this.VRXStatusVector[2]);
                    num = 1;
                    break;

                case 3:
                    rxValue = Convert.ToInt32(this.VRXStatusVector[3]);
                    num = 1;
                    break;
            }
            return num;
        }
    }
}
