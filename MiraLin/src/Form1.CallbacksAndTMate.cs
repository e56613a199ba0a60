/*
 * Moves requests that may arrive on other threads onto the form's UI thread and applies them to
 * its controls. It also turns knob and key input from two controllers, read through the TMate and
 * TMate2 methods, into those same requests. The setters check InvokeRequired on one control,
 * re-enter themselves through the form's Invoke when needed, and discard any exception from that
 * call, so a failed request has no effect. Key decoding compares each new key word with the stored
 * TMateKeyPressed or TMate2KeyPressed so that a press acts only once. The TMate2 path also updates
 * TMate2LastEncoderEventTime and TMate2MainDisplayFunction, and the Open methods set the
 * connection flags that the close and LED methods test.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using MiraLin;
using System.IO.Ports;

namespace MiraLin
{
    public partial class Form1 : System.Windows.Forms.Form, IRemoteCmd, InterfaceSetupForm
    {
        /// <summary>
        /// Handles a turn of the second TMate2 encoder by incr steps. For UI_DemodType 3, 4 or 14
        /// the knob follows Tmate2Enc2FunctionId, which the 0x80 key toggles between 0 (bandwidth)
        /// and 1 (filter low edge); an id matching neither case only refreshes the timestamp. For
        /// every other demod type the knob always adjusts bandwidth.
        /// </summary>
        private void Tmate2Enc2Function(int incr)
        {
            // Recorded on every turn, even when no case below matches.
            TMate2LastEncoderEventTime = DateTime.Now;
            if (ActiveRx.UI_DemodType == 3 || ActiveRx.UI_DemodType == 4 || ActiveRx.UI_DemodType == 14)
            {
                switch (Tmate2Enc2FunctionId)
                {
                    case 0:
                        SetBwCb(incr);
                        TMate2MainDisplayFunction = 5;

                        break;
                    case 1:
                        SetFilterLoCb(incr);
                        TMate2MainDisplayFunction = 7;
                        break;
                }
            }
            else
            {
                SetBwCb(incr);
                TMate2MainDisplayFunction = 5;
            }
        }
        /// <summary>
        /// Sets the LO frequency from any thread. On the UI thread the value is clamped into
        /// MinFreq..MaxFreq before SetLoFreq is called on HwFlux, so a request below MinFreq is
        /// applied as MinFreq. Off the UI thread the method re-invokes itself, and an exception
        /// from Invoke drops the request. TMateKnobEvent uses this one; CbSetLoFreq follows the
        /// same path.
        /// </summary>
        private void CbSeLoFreq(long val)
        {
            if (freqScrollBar1.InvokeRequired)
            {
                // The delegate targets this same method, so the marshalled call re-enters it on
                // the UI thread, where InvokeRequired is false and the else branch runs.
                SetLoFreqCallback d = new SetLoFreqCallback(CbSeLoFreq);
                try
                {
                    // Invoke blocks the calling thread until the UI thread has run the call, and
                    // any exception it raises is rethrown here and discarded.
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (val < MinFreq) val = MinFreq;
                if (val > MaxFreq) val = MaxFreq;
                SetLoFreq(HwFlux, val, true, true, false);
            }
        }

        /// <summary>
        /// Tunes virtual receiver RX to val after clamping it to MinFreq..MaxFreq, passing
        /// ConfigDefault and NoSnap through to SetTuneFreq with its third argument fixed to true.
        /// When marshalling, all four arguments go into the object array in delegate order.
        /// </summary>
        private void CbSetTuneFreq(VRX RX, long val, bool ConfigDefault, bool NoSnap)
        {
            if (freqScrollBar1.InvokeRequired)
            {
                SetTuneFreqCb d = new SetTuneFreqCb(CbSetTuneFreq);
                try
                {
                    this.Invoke(d, new object[] { RX, val, ConfigDefault, NoSnap});
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (val < MinFreq) val = MinFreq;
                if (val > MaxFreq) val = MaxFreq;
                SetTuneFreq(RX, val, true, ConfigDefault, NoSnap);
            }
        }

        /// <summary>
        /// Same clamping and the same SetLoFreq call on HwFlux with the flags true, true, false as
        /// CbSeLoFreq.
        /// </summary>
        private void CbSetLoFreq(long val)
        {
            if (freqScrollBar1.InvokeRequired)
            {
                SetLoFreqCallback d = new SetLoFreqCallback(CbSetLoFreq);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (val < MinFreq) val = MinFreq;
                if (val > MaxFreq) val = MaxFreq;
                SetLoFreq(HwFlux, val, true, true, false);
            }
        }

        /// <summary>
        /// Selects a mode by setting comboMode.Text to the name that Management.GetNameFromModeId
        /// returns for val. It returns 0 in every case, which only satisfies the SetDemodCb
        /// signature.
        /// </summary>
        private int CbSetDemod_SW2(int val)
        {
            if (comboMode.InvokeRequired)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemod_SW2);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                comboMode.Text = Management.GetNameFromModeId(val);
            }
            return 0;
        }

        /// <summary>
        /// Same mapping through Management.GetNameFromModeId as CbSetDemod_SW2; it also returns 0
        /// whether or not the Invoke succeeded.
        /// </summary>
        private int CbSetDemodIdx(int val)
        {
            if (comboMode.InvokeRequired)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemodIdx);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                comboMode.Text = Management.GetNameFromModeId(val);
            }
            return 0;
        }


        /// <summary>
        /// Maps a numeric demodulator code to the text shown in comboMode. Codes 2 and 3 both
        /// select CW and differ only in chkCwRev, which is cleared for 2 and set for 3. Codes 8 and
        /// 136 both select FM. Codes 5, 7 and any code not listed leave the controls as they are.
        /// </summary>
        private int CbSetDemod(int val)
        {
            if (comboMode.InvokeRequired)
            {
                SetDemodCb d = new SetDemodCb(CbSetDemod);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                // Example: val 3 sets "CW" and checks chkCwRev; val 9 falls to default and changes
                // nothing.
                switch (val)
                {
                    case 5:
                    case 7:
                        break;
                    case 0:
                        comboMode.Text = "LSB";
                        break;
                    case 1:
                        comboMode.Text = "USB";
                        break;
                    case 2:
                        comboMode.Text = "CW";
                        chkCwRev.Checked = false;
                        break;
                    case 3:
                        comboMode.Text = "CW";
                        chkCwRev.Checked = true;
                        break;
                    case 4:
                        comboMode.Text = "AM";
                        break;
                    case 6:
                        comboMode.Text = "WB FM";
                        break;
                    case 8:
                        comboMode.Text = "FM";
                        break;
                    case 136:
                        comboMode.Text = "FM";
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Makes virtual receiver vrxIdx active by calling ButtonVRx_MouseDown_LeftButton_Evt, but
        /// only when it differs from ActiveRx.RxIdx, so selecting the current receiver again does
        /// nothing. The thread check is made on btnVR1.
        /// </summary>
        private int CbSelectVrx(int vrxIdx)
        {
            if (btnVR1.InvokeRequired)
            {
                SelectVrxCb d = new SelectVrxCb(CbSelectVrx);
                try
                {
                    this.Invoke(d, new object[] { vrxIdx });
                }
                catch (System.Exception)
                {
                }
            }
            else if (vrxIdx != ActiveRx.RxIdx)
            {
                ButtonVRx_MouseDown_LeftButton_Evt(vrxIdx);
            }

            return 0;
        }

        /// <summary>
        /// Maps an external mode id to comboMode text: 0 CW, 2 USB, 3 LSB, 6 AM, 7 FM. Ids 1, 4 and
        /// 5, negative ids and ids above 7 are ignored. The numbering is not that of CbSetDemod,
        /// where 0 means LSB.
        /// </summary>
        private int CbSetComboMode(int IdModeOmnirig)
        {
            if (comboMode.InvokeRequired)
            {
                SetDemodCb d = new SetDemodCb(CbSetComboMode);
                try
                {
                    this.Invoke(d, new object[] { IdModeOmnirig });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                switch (IdModeOmnirig)
                {
                    case 0:
                        comboMode.Text = "CW";
                        break;
                    case 2:
                        comboMode.Text = "USB";
                        break;
                    case 3:
                        comboMode.Text = "LSB";
                        break;
                    case 6:
                        comboMode.Text = "AM";
                        break;
                    case 7:
                        comboMode.Text = "FM";
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sets the frequency lock checkbox only when both chkFreqLock and freqScrollBar1 are
        /// enabled; otherwise the request is dropped with no feedback. TMateKeyStatusDecode calls
        /// it to flip the lock from key 0x2.
        /// </summary>
        private void CbSetLockedMode(bool value)
        {
            if (chkFreqLock.InvokeRequired)
            {
                SetBoolValCb d = new SetBoolValCb(CbSetLockedMode);
                try
                {
                    this.Invoke(d, new object[] { value });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                if (chkFreqLock.Enabled && freqScrollBar1.Enabled)
                {
                    chkFreqLock.Checked = value;

                }
            }
        }

        /// <summary>
        /// Sets the ATT checkbox from any thread. Assigning Checked raises the box's change event
        /// only when the value actually changes, so any attached handler runs once per real change.
        /// </summary>
        private void SetAttCb(bool val)
        {
            if (checkBoxATT.InvokeRequired)
            {
                SetBoolValCb d = new SetBoolValCb(SetAttCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                checkBoxATT.Checked = val;
            }
        }
        /// <summary>
        /// Selects entry val in comboAttDUOrS3. An index outside -1..Count-1 makes SelectedIndex
        /// throw; on the UI thread that exception leaves this method, and when marshalled it
        /// surfaces from Invoke and is discarded.
        /// </summary>
        private int SetAttDUOrCb(int val)
        {
            if (comboAttDUOrS3.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetAttDUOrCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.comboAttDUOrS3.SelectedIndex = val;
            }
            return 0;
        }

        /// <summary>
        /// Sets checkBoxLP30MHZ from any thread; its label is shown or hidden separately through
        /// SetLblLpCb.
        /// </summary>
        private void SetLpCb(bool val)
        {
            if (checkBoxLP30MHZ.InvokeRequired)
            {
                SetBoolValCb d = new SetBoolValCb(SetLpCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                checkBoxLP30MHZ.Checked = val;
            }
        }

        /// <summary>
        /// Only changes the visibility of lblPresel; the checkbox state is set through SetLpCb.
        /// </summary>
        private void SetLblLpCb(bool val)
        {
            if (lblPresel.InvokeRequired)
            {
                SetBoolValCb d = new SetBoolValCb(SetLblLpCb);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                lblPresel.Visible = val;
            }
        }

        /// <summary>
        /// Applies visibility, enabled state and check state of chkPreamp in that order, then
        /// enables numPreOffset only while the preamp is checked, so the offset can be edited only
        /// with the preamp on.
        /// </summary>
        private void CheckPreampCb(bool valChecked, bool valEnabled, bool valVisible)
        {
            if (chkPreamp.InvokeRequired)
            {
                DelegateCheckPreampCb d =  new DelegateCheckPreampCb(CheckPreampCb);
                try
                {
                    this.Invoke(d, new object[] { valChecked, valEnabled, valVisible});
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                chkPreamp.Visible = valVisible;
                chkPreamp.Enabled = valEnabled;
                chkPreamp.Checked = valChecked;
                numPreOffset.Enabled = valChecked;

            }
        }

        /// <summary>
        /// Enables, selects and shows comboAntenna in that order, so a disabled combo still
        /// receives its index. An out-of-range index throws from SelectedIndex before Visible is
        /// applied.
        /// </summary>
        private void ComboAntennaCb(bool valEnabled, int valSelectedIndex, bool valVisible)
        {
            if (comboAntenna.InvokeRequired)
            {
                DelegateComboAntennaCb d = new DelegateComboAntennaCb(ComboAntennaCb);
                try
                {
                    this.Invoke(d, new object[] { valEnabled, valSelectedIndex, valVisible });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                comboAntenna.Enabled = valEnabled;
                comboAntenna.SelectedIndex = valSelectedIndex;
                comboAntenna.Visible = valVisible;
            }
        }

        /// <summary>
        /// Applies a lock configuration: 0 clears both locks, 1 sets only the frequency lock
        /// through SetchkFreqLock, and 2 sets only chkLockAbs. In each case the box being cleared
        /// is written before the one being set, so this method never has both checked at once.
        /// Other values do nothing, and 0 is returned.
        /// </summary>
        private int CbSetLockedModeConfig(int value)
        {
            if (chkFreqLock.InvokeRequired)
            {
                SetDemodCb d = new SetDemodCb(CbSetLockedModeConfig);
                try
                {
                    this.Invoke(d, new object[] { value });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                switch (value)
                {
                    case 0:
                        this.chkLockAbs.Checked = false;
                        SetchkFreqLock(false);

                        break;
                    case 1:
                        this.chkLockAbs.Checked = false;
                        SetchkFreqLock(true);
                        break;
                    case 2:
                        SetchkFreqLock(false);
                        this.chkLockAbs.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Passes val to SetFreqStepPreset on the UI thread; the TMate key handlers pass -1 or 1.
        /// The thread check uses lblStep.
        /// </summary>
        private void CbSelFreqStep(int val)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelFreqStep);
                try
                {
                    this.Invoke(d, new object[] { val });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetFreqStepPreset(val);
            }
        }
        /// <summary>
        /// Two-argument variant that forwards val and n to the matching SetFreqStepPreset overload.
        /// </summary>
        private void CbSelFreqStep2(int val, int n)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb2 d = new FreqStepPresCb2(CbSelFreqStep2);
                try
                {
                    this.Invoke(d, new object[] { val, n });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetFreqStepPreset(val, n);
            }

        }
        /// <summary>
        /// Forwards to SetFreqStepPresetCirc; TMate key 0x1 in configuration 1 calls it with 0.
        /// </summary>
        private void CbSelFreqStepCirc(int val)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelFreqStepCirc);
                try
                {
                    this.Invoke(d, new object[] { val });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetFreqStepPresetCirc(val);
            }
        }

        /// <summary>
        /// Forwards val to SetBwPreset. It reuses the FreqStepPresCb delegate type because the
        /// signatures match, and it checks the thread on lblStep.
        /// </summary>
        private void CbSelBwPreset(int val)
        {
            if (lblStep.InvokeRequired)
            {
                FreqStepPresCb d = new FreqStepPresCb(CbSelBwPreset);
                try
                {
                    this.Invoke(d, new object[] { val });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetBwPreset(val);

            }
        }

        /// <summary>
        /// Sets lblTMate text; the TMate key decoder writes "TMate LO Freq." or "TMate Tune Freq."
        /// here.
        /// </summary>
        private void CbSetTMateLabel(string val)
        {
            if (lblTMate.InvokeRequired)
            {
                SetLabelCb d = new SetLabelCb(CbSetTMateLabel);
                try
                {
                    this.Invoke(d, new object[] { val });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.lblTMate.Text = val;
            }

        }

        /// <summary>
        /// Sets the bandwidth control from an integer value and always returns 0.
        /// </summary>
        private int CbSetBw(int val)
        {
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(CbSetBw);
                try
                {
                    this.Invoke(d, new object[] { val });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                // A disabled bandwidth control ignores the request. In Hz mode the value is
                // clamped to the control range; in kHz mode it is scaled first.
                if (numFilterBW.Enabled)
                {
                    // Example: in Hz mode, a val of 50 with a Minimum of 100 is raised to 100.
                    // Assigning an out-of-range Value to a NumericUpDown would throw.
                    if (FreqMeasUnit == FreqUnits.Hz && val < numFilterBW.Minimum) val = (int)numFilterBW.Minimum;
                    if (FreqMeasUnit == FreqUnits.Hz && val > numFilterBW.Maximum) val = (int)numFilterBW.Maximum;

                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        numFilterBW.Value = val;
                    }
                    else
                    {
                        // Example: val 2400 becomes 2.4 in the non-Hz unit, and VerifyNumGUI
                        // receives it together with the control's Minimum and Maximum.
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(val * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Steps the active receiver's volume by incr. GetActiveRxId selects which of the four
        /// sliders is used for the thread check: 1, 2 and 3 map to the Rx2, Rx3 and Rx4 sliders,
        /// and any other id to Rx1. SetBarVolIncr receives only incr.
        /// </summary>
        private int SetVolCb(int incr)
        {
            MB.Controls.ColorSlider bar;
            switch (GetActiveRxId())
            {
                case 1:
                    bar = this.barRx2Vol1;
                    break;
                case 2:
                    bar = this.barRx3Vol1;
                    break;
                case 3:
                    bar = this.barRx4Vol1;
                    break;
                default:
                    bar = this.barRx1Vol1;
                    break;
            }
            if (bar.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetVolCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetBarVolIncr(incr);
            }
            return 0;
        }

        private int SetBarAgcCb(int incr)
        {
            if (barGain.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarAgcCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                this.SetBarAgcIncr(incr);
            }
            return 0;
        }
        /// <summary>
        /// The bar argument serves only the thread check and is carried through the marshalled
        /// call; SetSquelchIncr receives only incr.
        /// </summary>
        private void SetSquelchCb(MB.Controls.ColorSlider bar, int incr)
        {
            if (bar.InvokeRequired)
            {
                SetSqlBarDel d = new SetSqlBarDel(SetSquelchCb);
                try
                {
                    this.Invoke(d, new object[] { bar, incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetSquelchIncr(incr);
            }
        }
        /// <summary>
        /// Steps colorSliderLMS by incr through SetBarNrIncr, then clears chkDenoise once the
        /// slider sits at its Minimum. Turning the knob fully down therefore also switches the
        /// feature off. Raising the slider again does not re-check the box here.
        /// </summary>
        private int SetBarNrCb(int incr)
        {
            if (this.colorSliderLMS.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarNrCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetBarNrIncr(incr);
                if (this.colorSliderLMS.Value == this.colorSliderLMS.Minimum)
                {
                    this.chkDenoise.Checked = false;
                }
            }
            return 0;
        }
        /// <summary>
        /// Same pattern as SetBarNrCb: colorSlider_AN is stepped, and chkAutoNotch is cleared when
        /// the slider reaches its Minimum.
        /// </summary>
        private int SetBarAnCb(int incr)
        {
            if (this.colorSlider_AN.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarAnCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetBarAnIncr(incr);
                if (this.colorSlider_AN.Value == this.colorSlider_AN.Minimum)
                {
                    this.chkAutoNotch.Checked = false;
                }
            }
            return 0;
        }
        /// <summary>
        /// Same pattern for barNB: chkNB is cleared once the slider reaches its Minimum.
        /// </summary>
        private int SetBarNbCb(int incr)
        {
            if (this.barNB.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBarNbCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetBarNbIncr(incr);
                if (this.barNB.Value == this.barNB.Minimum)
                {
                    this.chkNB.Checked = false;
                }
            }
            return 0;
        }
        /// <summary>
        /// Records the encoder time and display function 5 before the thread check, so both are
        /// written on the calling thread and again when the method re-enters on the UI thread.
        /// SetBwIncr then applies the step. Tmate2Enc2Function uses this as its bandwidth path.
        /// </summary>
        private int SetBwCb(int incr)
        {
            TMate2LastEncoderEventTime = DateTime.Now;
            TMate2MainDisplayFunction = 5;
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetBwCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetBwIncr(incr);
            }
            return 0;
        }
        /// <summary>
        /// Like SetBwCb but with display function 7 and SetFilterLoIncr; the thread check also uses
        /// numFilterBW.
        /// </summary>
        private int SetFilterLoCb(int incr)
        {
            TMate2LastEncoderEventTime = DateTime.Now;
            TMate2MainDisplayFunction = 7;
            if (numFilterBW.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetFilterLoCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetFilterLoIncr(incr);
            }
            return 0;
        }
        /// <summary>
        /// Passes incr to SetComboAgc; TMate2 key 0x2 calls it with 0.
        /// </summary>
        private int SetAgcCb(int incr)
        {
            if (comboBoxAGC.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetAgcCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetComboAgc(incr);
            }
            return 0;
        }
        /// <summary>
        /// Passes incr to SetComboMode; TMate2 keys 0x4 and 0x8 send -1 and 1.
        /// </summary>
        private int SetModeCb(int incr)
        {
            if (comboMode.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SetModeCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                SetComboMode(incr);
            }
            return 0;
        }
        /// <summary>
        /// Moves to the receiver that FindNextOnRecvCirc returns and ignores incr. The buttons are
        /// updated first and ActiveRx is then replaced from HwFlux.VRXVector. LoadRXGui must follow
        /// that assignment because it is handed this.ActiveRx.
        /// </summary>
        private int SelectActRecvCb(int incr)
        {
            if (this.btnVR1.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(SelectActRecvCb);
                try
                {
                    this.Invoke(d, new object[] { incr });

                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                int RxIdx = FindNextOnRecvCirc();
                BtnVRCk(RxIdx);
                this.ActiveRx = HwFlux.VRXVector[RxIdx];
                LoadRXGui(this.ActiveRx, false, false);
            }
            return 0;
        }

        /// <summary>
        /// Toggles the frequency lock after clearing the absolute lock if it is on, so this toggle
        /// never leaves both locks set. The argument is unused.
        /// </summary>
        private int ChkLockCb(int dummy)
        {
            if (chkFreqLock.InvokeRequired)
            {
                SetIntCb d = new SetIntCb(ChkLockCb);
                try
                {
                    this.Invoke(d, new object[] { dummy });
                }
                catch (System.Exception)
                {

                }
            }
            else
            {
                if (chkLockAbs.Checked)
                {
                    this.chkLockAbs.Checked = false;
                }
                chkFreqLock.Checked = !chkFreqLock.Checked;
            }
            return 0;
        }

        /// <summary>
        /// Generic selector for any combo box. The delegate is built inside the try, and the bare
        /// catch discards any failure, including one raised by the marshalled assignment.
        /// </summary>
        private void SetComboBoxCb(System.Windows.Forms.ComboBox Ctrl, int SelIdx)
        {
            if (Ctrl.InvokeRequired)
            {
                try
                {
                    SetComboBoxDelegate d = new SetComboBoxDelegate(SetComboBoxCb);
                    this.Invoke(d, new object[] { Ctrl, SelIdx });
                }
                catch
                {

                }
            }
            else
            {
                Ctrl.SelectedIndex = SelIdx;
            }
        }

        /// <summary>
        /// Generic Checked setter for a standard CheckBox, marshalled the same way as
        /// SetComboBoxCb.
        /// </summary>
        private void SetChkBoxCb(System.Windows.Forms.CheckBox Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                try
                {
                    SetChkBoxDelegate d = new SetChkBoxDelegate(SetChkBoxCb);
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch
                {

                }
            }
            else
            {
                Ctrl.Checked = val;
            }
        }

        /// <summary>
        /// Same as SetChkBoxCb for a RoundedBasicCheckbox, which needs its own delegate type.
        /// </summary>
        private void SetTxChkBoxCb(RoundedBasicCheckbox Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                try
                {
                    SetCustomChkBoxDelegate d = new SetCustomChkBoxDelegate(SetTxChkBoxCb);
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch
                {

                }
            }
            else
            {
                Ctrl.Checked = val;
            }
        }
        /// <summary>
        /// Sets Enabled rather than Checked and reuses SetChkBoxDelegate because the signature
        /// matches.
        /// </summary>
        private void EnableChkBoxCb(System.Windows.Forms.CheckBox Ctrl, bool val)
        {
            if (Ctrl.InvokeRequired)
            {
                try
                {
                    SetChkBoxDelegate d = new SetChkBoxDelegate(EnableChkBoxCb);
                    this.Invoke(d, new object[] { Ctrl, val });
                }
                catch
                {

                }
            }
            else
            {
                Ctrl.Enabled = val;
            }
        }

        /// <summary>
        /// With the TMate active and configuration 0, switches the frequency lock on. Any other
        /// configuration leaves the lock unchanged.
        /// </summary>
        private void LoadTMateConfig()
        {
            if (TMateActive)
            {
                if (TMateConfiguration == 0)
                {
                    this.SetchkFreqLock(true);
                }
            }
        }

        /// <summary>
        /// Turns a TMate encoder count into a frequency or bandwidth change and does nothing while
        /// TuningLocked. With TMateKey4Function 0 it tunes. If ActiveRx.LockToCF is set, the LO
        /// moves only when freqScrollBar1 is both Enabled and BarEnabled, and otherwise nothing
        /// happens. Without LockToCF the tuning frequency moves whatever the scroll bar state. With
        /// TMateKey4Function 1 the knob changes bandwidth.
        /// </summary>
        private void TMateKnobEvent(int TMateEnc)
        {
            int incr = 0;
            long val = 0;
            if (!TuningLocked)
            {
                if (TMateKey4Function == 0)
                {
                    if (freqScrollBar1.Enabled)
                    {
                        if (ActiveRx.LockToCF)
                        {
                            if (freqScrollBar1.BarEnabled)
                            {
                                val = HwFlux.UI_LoFreq;
                                // Example: an LO of 7,000,000 with TMateEnc -3 and a FreqStep of
                                // 1000 requests 6,997,000, which CbSeLoFreq then clamps to
                                // MinFreq..MaxFreq.
                                val += Convert.ToInt32(TMateEnc * ActiveRx.FreqStep);

                                CbSeLoFreq(val);
                            }
                        }
                        else
                        {
                            val = ActiveRx.UI_TuningFreq;
                            val += Convert.ToInt32(TMateEnc * ActiveRx.FreqStep);
                            CbSetTuneFreq(ActiveRx, val, true, false);
                        }
                    }
                    else
                    {
                        if (ActiveRx.LockToCF == false)
                        {
                            val = ActiveRx.UI_TuningFreq;
                            val += Convert.ToInt32(TMateEnc * ActiveRx.FreqStep);
                            CbSetTuneFreq(ActiveRx, val, true, false);
                        }
                    }
                }
                if (TMateKey4Function == 1)
                {
                    // Starts from the receiver's current bandwidth and adds TMateEnc steps of
                    // numFilterBW.Increment. For example, 2400 plus 2 steps of 50 gives 2500,
                    // which CbSetBw then clamps or scales by unit.
                    incr = (int)ActiveRx.UI_FilterBW;
                    incr += Convert.ToInt32((int)(TMateEnc * numFilterBW.Increment));
                    CbSetBw(incr);
                }
            }
        }

        /// <summary>
        /// Acts on key bits that are set now but were clear in TMateKeyPressed, so each press fires
        /// once and holding a key adds nothing. In configuration 0, bits 0x1 and 0x2 step the
        /// frequency step; in configuration 1, 0x1 cycles it and 0x2 flips the lock. Bits 0x4 and
        /// 0x8 step the bandwidth preset. While TuningLocked the stored state is not updated, so a
        /// key still held when the lock ends counts as a new press.
        /// </summary>
        private void TMateKeyStatusDecode(int TMateKeys)
        {
            if (!TuningLocked)
            {
                // An unchanged word means keys are held or idle, so nothing repeats.
                if ((TMateKeys != TMateKeyPressed))
                {
                    if (TMateKeys != 0)
                    {
                        // Example: stored 0x1 and new 0x3 means key 0x1 is still held and 0x2 was
                        // just pressed, so only the 0x2 branch acts.
                        if ((TMateKeys & 0x1) == 1)
                        {
                            if ((TMateKeyPressed & 0x1) == 0)
                            {
                                if (TMateConfiguration == 0) CbSelFreqStep( -1);
                                if (TMateConfiguration == 1)
                                {
                                    this.CbSelFreqStepCirc(0);
                                }
                            }
                        }
                        if ((TMateKeys & 0x2) == 2)
                        {
                            if ((TMateKeyPressed & 0x2) == 0)
                            {
                                if (TMateConfiguration == 0) CbSelFreqStep(1);
                                if (TMateConfiguration == 1)
                                {
                                    if (TMateKey4Function == 0)
                                    {
                                        // Up to a SampligFrequency of 192000, the lock is not
                                        // flipped for UI_DemodType 8 or 12; above that rate it
                                        // flips for any type. CbSetLockedMode can still drop the
                                        // request when its controls are disabled.
                                        if (SampligFrequency <= 192000)
                                        {
                                            if (ActiveRx.UI_DemodType != 8 && ActiveRx.UI_DemodType != 12)
                                            {
                                                if (ActiveRx.LockToCF)
                                                {
                                                    this.CbSetLockedMode(false);
                                                }
                                                else
                                                {
                                                    this.CbSetLockedMode(true);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (ActiveRx.LockToCF)
                                            {
                                                this.CbSetLockedMode(false);
                                            }
                                            else
                                            {
                                                this.CbSetLockedMode(true);
                                            }
                                        }

                                        // The label is chosen from ActiveRx.LockToCF as read after
                                        // the lock request, not from the value that was requested.
                                        if (ActiveRx.LockToCF)
                                        {
                                            CbSetTMateLabel("TMate LO Freq.");
                                        }
                                        else
                                        {
                                            CbSetTMateLabel("TMate Tune Freq.");
                                        }
                                    }
                                }
                            }
                        }
                        if ((TMateKeys & 0x4) == 4)
                        {
                            if ((TMateKeyPressed & 0x4) == 0)
                            {
                                CbSelBwPreset(-1);
                            }
                        }
                        if ((TMateKeys & 0x8) == 8)
                        {
                            if ((TMateKeyPressed & 0x8) == 0)
                            {
                                CbSelBwPreset(1);
                            }
                        }

                    }
                    // Stored on every change, including a release to 0, so the next press compares
                    // against the real last state.
                    TMateKeyPressed = TMateKeys;
                }
            }
        }

        /// <summary>
        /// OpenConnection reports success as 1; any other value leaves TMateConnectionOpen false.
        /// The raw result is returned to the caller.
        /// </summary>
        private int TMateOpen()
        {
            int res = OpenConnection();
            if (res == 1)
                TMateConnectionOpen = true;
            else
                TMateConnectionOpen = false;
            return res;
        }

        /// <summary>
        /// Closes only while the open flag is set, so a second call does nothing. It always returns
        /// 0.
        /// </summary>
        private int TMateClose()
        {
            int res = 0;
            if (TMateConnectionOpen)
            {
                CloseConnection();
                TMateConnectionOpen = false;
            }
            return res;
        }

        /// <summary>
        /// Reads the encoder count and key word, keeps only the low four key bits and inverts them,
        /// so a cleared raw bit becomes a set bit. Example: raw 0x2E masks to 0x0E and inverts to
        /// 0x01, which TMateKeyStatusDecode treats as key 0x1 down. The ReadValue result is
        /// returned unchanged.
        /// </summary>
        private int TMateRead(ref int TMateEnc, ref int TMateKeys)
        {
            int res = 0;
            res = ReadValue(ref TMateEnc, ref TMateKeys);
            TMateKeys = TMateKeys & 0x0f;
            TMateKeys = TMateKeys ^ 0x0f;
            return res;
        }

        /// <summary>
        /// Sends status to SetLed only while TMateConnectionOpen is set; otherwise it returns 0
        /// without calling SetLed.
        /// </summary>
        private int TMateSetLed(int status)
        {
            int res = 0;
            if (TMateConnectionOpen == true)
            {
                res = SetLed(status);
            }
            return res;
        }

        /// <summary>
        /// Unlike TMateOpen, success here is a result of 0. An exception from TMate2OpenConnection
        /// clears TMate2ConnectionOpen, and res is then returned as initialized, 0.
        /// </summary>
        private int TMate2Open()
        {
            int res = 0;

            try
            {
                res = TMate2OpenConnection();
                if (res == 0)
                    TMate2ConnectionOpen = true;
                else
                    TMate2ConnectionOpen = false;
            }
            catch (Exception)
            {
                TMate2ConnectionOpen = false;
            }
            return res;
        }

        /// <summary>
        /// Same as TMateClose for the TMate2 connection; it always returns 0.
        /// </summary>
        private int TMate2Close()
        {
            int res = 0;
            if (TMate2ConnectionOpen)
            {
                TMate2CloseConnection();
                TMate2ConnectionOpen = false;
            }
            return res;
        }

        /// <summary>
        /// Passes all four outputs straight through. Unlike TMateRead, the key word Tasti is
        /// neither masked nor inverted, and TMate2KeyStatusDecode tests for cleared bits instead.
        /// </summary>
        private int TMate2Read(ref int TMateEnc1, ref int TMateEnc2, ref int TMateEnc3, ref int Tasti)
        {
            int res = 0;
            res = TMate2ReadValue(ref TMateEnc1, ref TMateEnc2, ref TMateEnc3, ref Tasti);
            return res;
        }

        /// <summary>
        /// Adds the first encoder count TMateEnc1Rd times ActiveRx.FreqStep to the pending
        /// Tmate2FreqIncr, then calls Tmate2TuneKnobEvent. The count comes from the field rather
        /// than a parameter, so that field must hold the latest reading first. Example: TMateEnc1Rd
        /// 4 with a FreqStep of 100 adds 400. Nothing accumulates while TuningLocked.
        /// </summary>
        private void TMate2KnobEvent()
        {
            if (!TuningLocked)
            {
                this.Tmate2FreqIncr += TMateEnc1Rd * ActiveRx.FreqStep;
                this.Tmate2TuneKnobEvent();
            }
        }

        /// <summary>
        /// Acts when a key bit goes from set in TMate2KeyPressed to clear now, the reverse of the
        /// TMate test, because the key word arrives raw. Actions fire only when the new word is
        /// nonzero, but a word of 0 is still stored. Bits 0x10 and 0x20 step the frequency step,
        /// 0x4 and 0x8 step the mode, 0x1 selects the next receiver, 0x2 reaches SetAgcCb, and
        /// 0x40, 0x80 and 0x100 serve the encoder keys. Each action ends with RestoreWindow.
        /// </summary>
        private void TMate2KeyStatusDecode(int TMateKeys)
        {
            if (!TuningLocked)
            {
                if ((TMateKeys != TMate2KeyPressed))
                {
                    if (TMateKeys != 0)
                    {
                        // Example: stored 0x1FF and new 0x1EF clears only 0x10, so the step drops
                        // once. Holding the key repeats nothing until 0x10 is set again.
                        if ((TMateKeys & 0x10) == 0)
                        {
                            if ((TMate2KeyPressed & 0x10) == 0x10)
                            {
                                CbSelFreqStep(-1);
                                TMate2LastEncoderEventTime = DateTime.Now;
                                TMate2MainDisplayFunction = 6;
                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x20) == 0)
                        {
                            if ((TMate2KeyPressed & 0x20) == 0x20)
                            {
                                CbSelFreqStep(1);
                                TMate2LastEncoderEventTime = DateTime.Now;
                                TMate2MainDisplayFunction = 6;
                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x4) == 0)
                        {
                            if ((TMate2KeyPressed & 0x4) == 4)
                            {
                                this.SetModeCb(-1);
                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x8) == 0)
                        {
                            if ((TMate2KeyPressed & 0x8) == 8)
                            {
                                this.SetModeCb(1);
                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x1) == 0)
                        {
                            if ((TMate2KeyPressed & 0x1) == 1)
                            {
                                this.SelectActRecvCb(0);
                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x2) == 0)
                        {
                            if ((TMate2KeyPressed & 0x2) == 2)
                            {
                                this.SetAgcCb(0);
                                this.RestoreWindow();
                            }
                        }

                        if ((TMateKeys & 0x40) == 0)
                        {
                            if ((TMate2KeyPressed & 0x40) == 0x40)
                            {
                                // With TMate2MainEncKeyFunc 1 this toggles the frequency lock
                                // through ChkLockCb; with 0 or any other value it only restores
                                // the window.
                                switch (TMate2MainEncKeyFunc)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        ChkLockCb(0);
                                        break;
                                }

                                this.RestoreWindow();
                            }
                        }

                        if ((TMateKeys & 0x80) == 0)
                        {
                            if ((TMate2KeyPressed & 0x80) == 0x80)
                            {
                                // The second encoder's function is cycled only for UI_DemodType 3,
                                // 4 or 14, the same set Tmate2Enc2Function checks. The id
                                // alternates 0, 1, 0, and any value of 1 or more resets to 0.
                                if (ActiveRx.UI_DemodType == 3 || ActiveRx.UI_DemodType == 4 || ActiveRx.UI_DemodType == 14)
                                {
                                    if (this.Tmate2Enc2FunctionId >= 1)
                                    {
                                        this.Tmate2Enc2FunctionId = 0;
                                    }
                                    else
                                    {
                                        this.Tmate2Enc2FunctionId++;
                                    }
                                    // The display function and timestamp follow the new id only
                                    // while TMate2MainDisplayFunction is nonzero; at 0 both are
                                    // left as they are.
                                    if (TMate2MainDisplayFunction != 0)
                                    {
                                        if (this.Tmate2Enc2FunctionId == 0)
                                        {
                                            TMate2MainDisplayFunction = 5;
                                        }
                                        if (this.Tmate2Enc2FunctionId == 1)
                                        {
                                            TMate2MainDisplayFunction = 7;
                                        }
                                        TMate2LastEncoderEventTime = DateTime.Now;
                                    }

                                }

                                this.RestoreWindow();
                            }
                        }
                        if ((TMateKeys & 0x100) == 0)
                        {
                            if ((TMate2KeyPressed & 0x100) == 0x100)
                            {
                                // Tmate2Enc1FunctionId cycles from 0 through 4 and wraps, and any
                                // value of 4 or more resets to 0. The ids map to display functions
                                // 1, 2, 3, 8 and 4 in that order, again only while the display
                                // function is nonzero.
                                if (Tmate2Enc1FunctionId >= 4)
                                {
                                    this.Tmate2Enc1FunctionId = 0;
                                }
                                else
                                {
                                    this.Tmate2Enc1FunctionId++;
                                }

                                if (TMate2MainDisplayFunction != 0)
                                {
                                    // Example: id 2 advances to 3, which sets display function 8.
                                    switch (Tmate2Enc1FunctionId)
                                    {
                                        case 0:
                                            TMate2MainDisplayFunction = 1;
                                            break;
                                        case 1:
                                            TMate2MainDisplayFunction = 2;
                                            break;
                                        case 2:
                                            TMate2MainDisplayFunction = 3;
                                            break;
                                        case 3:
                                            TMate2MainDisplayFunction = 8;
                                            break;
                                        case 4:
                                            TMate2MainDisplayFunction = 4;
                                            break;
                                    }
                                    TMate2LastEncoderEventTime = DateTime.Now;

                                }
                                this.RestoreWindow();
                            }
                        }
                    }
                    TMate2KeyPressed = TMateKeys;
                }
            }
        }

        /// <summary>
        /// Advances the TmpR, TmpG, TmpB colour by one step of 5 per call through eight phases held
        /// in Tmate2CircusStatus. From all zero, red rises to 255, then red fades into green, green
        /// into blue and blue into red. Green then rises to give 255, 255, 0, fades into blue to
        /// give 255, 0, 255, and rises again to white. Finally all three fall to black and phase 0
        /// repeats. Each phase takes 51 steps plus one call that only switches phase.
        /// </summary>
        private void Tmate2CircusProcess()
        {
            const byte CircusStep = 5;
            switch (Tmate2CircusStatus)
            {
                case 0:
                    // The end checks rely on each component staying a multiple of 5, since 51
                    // steps of 5 land exactly on 255 and on 0. The byte casts wrap modulo 256, so
                    // a value off that grid would step past an end instead of stopping.
                    if (TmpR >= 255)
                    {
                        Tmate2CircusStatus = 1;
                    }
                    else
                    {
                        TmpR = (byte)(TmpR + CircusStep);
                    }
                    break;
                case 1:
                    // A byte cannot go below 0, so <= 0 here means exactly 0.
                    if (TmpR <= 0)
                    {
                        Tmate2CircusStatus = 2;
                    }
                    else
                    {
                        TmpR = (byte)(TmpR - CircusStep);
                        TmpG = (byte)(TmpG + CircusStep);
                    }
                    break;
                case 2:
                    if (TmpG <= 0)
                    {
                        Tmate2CircusStatus = 3;
                    }
                    else
                    {
                        TmpG = (byte)(TmpG - CircusStep);
                        TmpB = (byte)(TmpB + CircusStep);
                    }
                    break;
                case 3:
                    if (TmpB <= 0)
                    {
                        Tmate2CircusStatus = 4;
                    }
                    else
                    {
                        TmpR = (byte)(TmpR + CircusStep);
                        TmpB = (byte)(TmpB - CircusStep);
                    }
                    break;
                case 4:
                    if (TmpG >= 255)
                    {
                        Tmate2CircusStatus = 5;
                    }
                    else
                    {
                        TmpG = (byte)(TmpG + CircusStep);
                    }
                    break;
                case 5:
                    if (TmpB >= 255)
                    {
                        Tmate2CircusStatus = 6;
                    }
                    else
                    {
                        TmpG = (byte)(TmpG - CircusStep);
                        TmpB = (byte)(TmpB + CircusStep);
                    }
                    break;
                case 6:
                    if (TmpG >= 255)
                    {
                        Tmate2CircusStatus = 7;
                    }
                    else
                    {
                        TmpG = (byte)(TmpG + CircusStep);
                    }
                    break;
                case 7:
                    // The fade to black ends when TmpG reaches 0; starting from white, all three
                    // components reach 0 on the same step.
                    if (TmpG <= 0)
                    {
                        Tmate2CircusStatus = 0;
                    }
                    else
                    {
                        TmpR = (byte)(TmpR - CircusStep);
                        TmpG = (byte)(TmpG - CircusStep);
                        TmpB = (byte)(TmpB - CircusStep);
                    }
                    break;
            }
        }
    }
}
