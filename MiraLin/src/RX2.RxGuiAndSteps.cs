/*
 * Drives the receiver window's controls from stored receiver state. It switches frequency displays
 * and numeric limits between Hz and kHz, loads one virtual receiver's settings into the GUI,
 * builds the bandwidth and tuning-step preset lists, and applies per-band defaults found in
 * ConfigTable. The band-table helpers share ActiveRx.FreqRelatedSettingsIdx: SetDefaultParameter
 * records the row last applied, GetStepDemod and SnapFreq act only when a frequency falls into a
 * different row, and LoadRXGui can reset the index to -1 so the next lookup applies again. Colours
 * are read from and written to MainColorSetup.xml in the user's documents folder, with one
 * save-and-retry pass when reading fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;

namespace MiraLin
{
    public partial class RX2 : Form, IRemoteCmd
    {
        /// <summary>
        /// Reconfigures every frequency-related numeric control for the chosen unit, then rebuilds
        /// the open lists so they show frequencies in it. Only Hz and kHz change the controls; any
        /// other value skips both blocks but still refreshes the lists. Stored values are kept in
        /// Hz in HwFlux and ActiveRx, and are divided by 1000 when the display unit is kHz.
        /// </summary>
        private void LoadFreqUnits(FreqUnits freq_unit)
        {
            try
            {
                // In Hz the notch frequencies are whole numbers up to 1.5e12, the notch bandwidths
                // run from 10 to 5000 in steps of 10, and the filter bandwidth runs from 10 to
                // 500000 in steps of 100.
                if (freq_unit == FreqUnits.Hz)
                {
                    lblFtune.Text2 = "Hz";
                    FreqFormatStr = FREQ_FORMAT_HZ;
                    plotter1.FreqMeasUnit = 0;

                    // DecimalPlaces and Maximum are set before Value because a NumericUpDown
                    // rejects a Value outside its current Minimum..Maximum range, so raising the
                    // limit first lets a large stored frequency be accepted.
                    numNotch1Freq.DecimalPlaces = 0;
                    numNotch2Freq.DecimalPlaces = 0;
                    numNotch1Freq.Maximum = 1500000000000;
                    numNotch2Freq.Maximum = 1500000000000;
                    numNotch1Freq.Value = HwFlux.UI_Notch1FreqL;
                    numNotch2Freq.Value = HwFlux.UI_Notch2FreqL;
                    // The notch spin increment depends on the unit as well, so it is recalculated
                    // here with the current step and snap setting.
                    Setting_SetNotchFreqIncrement(freq_unit, UseStepSnap, ActiveRx.FreqStep);
                    numNotch1Bw.DecimalPlaces = 0;
                    numNotch1Bw.Maximum = 5000;
                    numNotch1Bw.Increment = 10;
                    numNotch1Bw.Minimum = 10;
                    // Bandwidths go through VerifyNumGUI with the limits just set on the control,
                    // instead of being assigned straight from the stored Hz value.
                    numNotch1Bw.Value = VerifyNumGUI(HwFlux.UI_Notch1BW, numNotch1Bw.Minimum, numNotch1Bw.Maximum);
                    numNotch2Bw.DecimalPlaces = 0;
                    numNotch2Bw.Maximum = 5000;
                    numNotch2Bw.Increment = 10;
                    numNotch2Bw.Minimum = 10;
                    numNotch2Bw.Value = VerifyNumGUI(HwFlux.UI_Notch2BW, numNotch2Bw.Minimum, numNotch2Bw.Maximum);
                    numFilterBW.DecimalPlaces = 0;
                    numFilterBW.Maximum = 500000;
                    numFilterBW.Increment = 100;
                    numFilterBW.Minimum = 10;
                    numFilterBW.Value = VerifyNumGUI(ActiveRx.UI_FilterBW, numFilterBW.Minimum, numFilterBW.Maximum);
                    // A FreqConvConst of 1 means the displayed values are already in hertz.
                    FreqConvConst = 1;
                }

                // kHz mode divides each stored Hz value by 1000 and shows three decimals, which
                // keeps 1 Hz resolution: a notch at 7050000 Hz displays as 7050.000. Limits shrink
                // by the same factor, so the filter range 10..500000 Hz becomes 0.01..500 kHz.
                if (freq_unit == FreqUnits.kHz)
                {
                    lblFtune.Text2 = "kHz";
                    FreqFormatStr = FREQ_FORMAT_KHZ;
                    plotter1.FreqMeasUnit = 1;

                    numNotch1Freq.DecimalPlaces = 3;
                    numNotch2Freq.DecimalPlaces = 3;
                    numNotch1Freq.Maximum = 1500000000;
                    numNotch2Freq.Maximum = 1500000000;
                    // The product is a double and is converted to decimal for the control; 7050000
                    // * 0.001 gives 7050.
                    numNotch1Freq.Value = Convert.ToDecimal(HwFlux.UI_Notch1FreqL * 0.001);
                    numNotch2Freq.Value = Convert.ToDecimal(HwFlux.UI_Notch2FreqL * 0.001);
                    Setting_SetNotchFreqIncrement(freq_unit, UseStepSnap, ActiveRx.FreqStep);
                    numNotch2Bw.DecimalPlaces = 3;
                    numNotch2Bw.Maximum = 5;
                    numNotch2Bw.Increment = (decimal)0.01;
                    numNotch2Bw.Minimum = (decimal)0.01;
                    numNotch2Bw.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch2BW * 0.001), numNotch2Bw.Minimum, numNotch2Bw.Maximum);
                    numNotch1Bw.DecimalPlaces = 3;
                    numNotch1Bw.Maximum = 5;
                    numNotch1Bw.Increment = (decimal)0.01;
                    numNotch1Bw.Minimum = (decimal)0.01;
                    numNotch1Bw.Value = VerifyNumGUI(Convert.ToDecimal(HwFlux.UI_Notch1BW * 0.001), numNotch1Bw.Minimum, numNotch1Bw.Maximum);
                    numFilterBW.DecimalPlaces = 3;
                    numFilterBW.Maximum = 500;
                    numFilterBW.Increment = (decimal)0.1;
                    numFilterBW.Minimum = (decimal)0.01;
                    numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(ActiveRx.UI_FilterBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                    // In this mode one displayed unit equals FreqConvConst, 1000, hertz.
                    FreqConvConst = 1000;
                }

                // Each secondary window holds its own copy of the unit. That copy is updated and
                // the window's list is rebuilt only while the window is open.
                if (MemListFormOpen)
                {
                    MemListForm.freqUnit = freq_unit;
                    MemListForm.InitGrid(StationListTable);
                }
                if (LogFormOpen)
                {
                    LogForm.freqUnit = freq_unit;
                    LogForm.RefreshList(LogList);
                }
                if (FreqMeasUnit == FreqUnits.Hz)
                {
                    gridStatList.Columns[0].HeaderText = "Freq. (Hz)";
                }
                else
                {
                    gridStatList.Columns[0].HeaderText = "Freq. (kHz)";
                }
                // Only one source is redrawn in the main grid: the log list when the memory view
                // shows DX cluster data, otherwise the station table.
                if (memoryType == MemoryTypes.DxCluster)
                {
                    RefreshList(LogList);
                }
                else
                {
                    InitMemoryDataGridView(StationListTable);
                }                
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining steps and is shown with its stack trace,
                // rather than propagating to the caller.
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets the notch frequency spin step. With snap on it equals the tuning step expressed in
        /// the display unit; with snap off it is the finest unit step, 1 Hz or 0.001 kHz. Example
        /// in kHz with a 500 Hz step: 500 * 0.001 gives an increment of 0.5. Any unit other than Hz
        /// takes the kHz branch.
        /// </summary>
        private void Setting_SetNotchFreqIncrement(FreqUnits freq_unit, bool snapState, int stepValue)
        {
            if (freq_unit == FreqUnits.Hz)
            {
                if (snapState)
                {
                    numNotch1Freq.Increment = stepValue;
                    numNotch2Freq.Increment = stepValue;
                }
                else
                {
                    numNotch1Freq.Increment = 1;
                    numNotch2Freq.Increment = 1;
                }
            }
            else
            {
                if (snapState)
                {
                    numNotch1Freq.Increment = Convert.ToDecimal(stepValue * 0.001);
                    numNotch2Freq.Increment = Convert.ToDecimal(stepValue * 0.001);
                }
                else
                {
                    numNotch1Freq.Increment = (decimal)0.001;
                    numNotch2Freq.Increment = (decimal)0.001;
                }
            }
        }

        /// <summary>
        /// Builds a short label with an automatic unit. Below 1000 it prints whole hertz, so 500
        /// gives 500Hz and negative values also land here. From 1000 it divides by 1000 or 1000000
        /// and shows one or two decimals: 12500 gives 12.5kHz, 7000 gives 7.0kHz and 1234567 gives
        /// 1.23MHz. The three ranges do not overlap, so exactly one branch sets the result.
        /// </summary>
        private string FormatFreqValue(long freq)
        {
            string s = "";
            decimal d = 0;

            if (freq < 1000)
            {
                s = freq.ToString("##0") + "Hz";
            }

            if (freq >= 1000 && freq < 1000000)
            {
                // Casting the divisor to decimal makes this a decimal division rather than an
                // integer one, which would drop the fraction.
                d = freq / (decimal)1000;
                s = d.ToString("##0.0#") + "kHz";
            }

            if (freq >= 1000000)
            {
                d = freq / (decimal)1000000;
                s = d.ToString("##0.0#") + "MHz";
            }

            return s;
        }

        /// <summary>
        /// Leaves client mode and greys out the frequency-lock checkbox so it can no longer be
        /// toggled.
        /// </summary>
        private void SetOfflineMode()
        {
            ClientMode = false;
            chkFreqLock.Enabled = false;            
        }

        /// <summary>
        /// Loads one virtual receiver into the shared controls in this order: clamp its offset from
        /// the LO, derive the tuning frequency from it, fill the controls, apply the frequency with
        /// SetTuneFreq, then refresh the notch increment with this receiver's step.
        /// ApplyFreqRelatedSettings makes the band table apply again. ShowIF allows the IF window
        /// to open when the receiver wants one.
        /// </summary>
        private void LoadRXGui(VRX RX, bool ApplyFreqRelatedSettings, bool ShowIF)
        {
            try
            {
                freqScrollBar3.ScrollStep = RX.FreqStep;
                lblStep.Text = "Step " + FormatFreqValue(RX.FreqStep);

                int leftLim = 0;
                int rightLim = 0;
                // CalcFreqLimits fills the allowed offset range for this mode and bandwidth. In
                // the clamp below, leftLim acts as the upper bound and rightLim as the lower
                // bound.
                CalcFreqLimits(RX.UI_DemodType, RX.UI_ECSSType, RX.UI_FilterBW, ref leftLim, ref rightLim);

                // Example: with leftLim 5000 and rightLim -5000, a stored offset of 7000 becomes
                // 5000 and one of -8000 becomes -5000. The lower-bound test runs second, so it
                // decides the result if the limits are ever reversed.
                if (RX.UI_DeltaFreq > leftLim)
                {
                    RX.UI_DeltaFreq = leftLim;
                }
                if (RX.UI_DeltaFreq < rightLim)
                {
                    RX.UI_DeltaFreq = rightLim;
                }

                // The absolute tuning frequency is rebuilt from the shared LO and the clamped
                // offset; an LO of 7000000 plus an offset of 2500 gives 7002500.
                RX.UI_TuningFreq = HwFlux.UI_LoFreq + RX.UI_DeltaFreq;

                CalcPresetStepIdx(RX.FreqStep);

                // -1 never equals a row index that SearchDefaultIdx finds. The next band-table
                // lookup therefore treats the frequency as entering a new row and applies that
                // row's defaults.
                if (ApplyFreqRelatedSettings)
                {
                    RX.FreqRelatedSettingsIdx = -1;
                }

                // AGC type 3 is shown as the first combo entry and drives the gain bar from the
                // manual gain value. The other types shift up by one, so type 0 selects index 1,
                // and the bar then shows the AGC threshold instead.
                if (ActiveRx.UI_AgcType == 3)
                {
                    comboBoxAGC.SelectedIndex = 0;
                    barGain.Value = RX.UI_GainBarVal;
                }
                else
                {
                    comboBoxAGC.SelectedIndex = ActiveRx.UI_AgcType + 1;
                    barGain.Value = RX.UI_AgcThrBarVal;
                }

                comboMode.Text = Management.GetNameFromModeId(RX.UI_DemodType);

                // In RTTY mode the filter bandwidth is capped at twice UI_RttyBfo and is never
                // raised. The kHz branch multiplies the displayed value by 1000 for the
                // comparison. Example: a BFO of 1000 Hz caps the filter at 2000 Hz, shown as 2.000
                // kHz.
                if (RX.UI_DemodType == ID_MODE_RTTY)
                {
                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        if (numFilterBW.Value > 2 * UI_RttyBfo)
                        {
                            numFilterBW.Value = VerifyNumGUI(2 * UI_RttyBfo, numFilterBW.Minimum, numFilterBW.Maximum);
                        }
                    }
                    else if ((numFilterBW.Value * 1000) > 2 * UI_RttyBfo)
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(2 * UI_RttyBfo) / 1000, numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }
                else
                {
                    // Other modes take the receiver's stored bandwidth, converted to the display
                    // unit.
                    if (FreqMeasUnit == FreqUnits.Hz)
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(RX.UI_FilterBW), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                    else
                    {
                        numFilterBW.Value = VerifyNumGUI(Convert.ToDecimal(RX.UI_FilterBW * 0.001), numFilterBW.Minimum, numFilterBW.Maximum);
                    }
                }

                RX.UI_ECSSHighFilter = RX.UI_FilterBW;
                RX.UI_ECSSLowFilter = RX.UI_FilterBW;

                CalcBWPresetStepIdx(RX.UI_FilterBW);

                chkDenoise.Checked = RX.UI_DenoiserActive;
                colorSliderLMS.Value = RX.UI_NRBarVal;
                // The NR bar value maps to an LMS parameter of 10^-(value/100), so a bar of 300
                // gives 0.001 and each further 100 steps divides it by ten. Dividing by 100.0
                // keeps the exponent fractional.
                numNRLmsPar2.Value = Convert.ToDecimal(Math.Pow(10, -(RX.UI_NRBarVal / 100.0)));

                chkAutoNotch.Checked = RX.UI_AutoNotchActive;
                colorSlider_AN.Value = RX.UI_ANBarVal;
                // The auto-notch bar uses an exponent of (4000 - bar)/1000. A bar of 2000
                // therefore gives 10^-2 = 0.01, and a higher bar gives a larger parameter.
                int step_val = 3000 - RX.UI_ANBarVal + 1000;
                numANLmsPar2.Value = Convert.ToDecimal(Math.Pow(10, -(step_val / 1000.0)));

                SetTuneFreq(ActiveRx, RX.UI_TuningFreq, true, ApplyFreqRelatedSettings, false);
                Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, RX.FreqStep);

                // When the frequency history is empty, its first entry is taken from the current
                // LO and tuning frequency.
                if (FreqSettingsList.Count == 0)
                {
                    FreqSettingHistory_UpdateListAndMenu(HwFlux.UI_LoFreq, ActiveRx.UI_TuningFreq);
                }

                // The IF window opens only when the caller allows it, the receiver is set to show
                // it, and it is not already open. Reloading the same receiver therefore does not
                // open a second window.
                if (ShowIF && RX.ShowDemodForm && RX.DemodFormOpen == false)
                {
                    OpenIfWindow(RX);
                }

                // While its window is open, the RDS display is pointed at this receiver. The
                // button image shows whether the window is open in either case.
                if (RX.RDSFormOpen)
                {
                    RX.RDS.SelectRx(HwFlux.FluxIdx, RX.RxIdx, RX.ShowRdsPlot);
                    ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOn");
                }
                else
                {
                    ControlBackgroundImg.SetGuiItemBackImage(btnRDS, "btnRdsOff");
                }

                chkDres.Checked = RX.UI_Dres;
                // The stored DRES bar value is applied only while DRES is enabled; otherwise the
                // bar keeps its previous position.
                if (chkDres.Checked)
                    barDres.Value = RX.UI_DresVal;

                chkMono.Checked = RX.UI_ForceMono;
                chkFreqLock.Checked = RX.LockToCF;
                chkLockAbs.Checked = RX.LockToAbs;
                plotter1.SelectedVRXId = RX.RxIdx;
                LoadEcssCtrl(RX.UI_ECSSType, RX.UI_ECSSLockFilter, RX.UI_ECSSLockBw, RX.UI_ECSSSpeed);
                LoadSamCtrl(RX.UI_SAMLockFilter, RX.UI_SAMLockBw, RX.UI_SAMSpeed);
                chkCwRev.Checked = RX.UI_CwReverse;
                RefreshVrxButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n " + ex.StackTrace, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds BwPresetVector, the list of enabled bandwidth presets. Stored arrays shorter
        /// than their constant defaults are first extended with the tail of those defaults. Values
        /// are then clamped to 100..384000, and the entries whose enable flag is 1 are copied in
        /// their original order.
        /// </summary>
        private void CalcBwPresetVector()
        {
            int ind_active = 0;
            int cnt = 0;

            // Example: a stored vector of 8 entries against 10 constants keeps its 8 values and
            // takes entries 8 and 9 from BwDefaultPresetVectorConst, so settings saved with fewer
            // presets still load.
            if (BwDefaultPresetVector.Length < BwDefaultPresetVectorConst.Length)
            {
                int[] TempVect = new int[BwDefaultPresetVectorConst.Length];
                Array.Copy(BwDefaultPresetVector, 0, TempVect, 0, BwDefaultPresetVector.Length);
                Array.Copy(BwDefaultPresetVectorConst, BwDefaultPresetVector.Length, TempVect, BwDefaultPresetVector.Length, BwDefaultPresetVectorConst.Length - BwDefaultPresetVector.Length);
                BwDefaultPresetVector = TempVect;
            }

            if (BwPresetEnVect.Length < BwPresetEnVectConst.Length)
            {
                int[] TempVect = new int[BwPresetEnVectConst.Length];
                Array.Copy(BwPresetEnVect, 0, TempVect, 0, BwPresetEnVect.Length);
                Array.Copy(BwPresetEnVectConst, BwPresetEnVect.Length, TempVect, BwPresetEnVect.Length, BwPresetEnVectConst.Length - BwPresetEnVect.Length);
                BwPresetEnVect = TempVect;
            }  

            // The clamp writes back into BwDefaultPresetVector itself, so out-of-range stored
            // presets stay corrected afterwards, not only in the result.
            for (int i = 0; i < BwDefaultPresetVector.Length; i++)
            {
                if (BwDefaultPresetVector[i] < 100)
                {
                    BwDefaultPresetVector[i] = 100;
                }
            }
            for (int i = 0; i < BwDefaultPresetVector.Length; i++)
            {
                if (BwDefaultPresetVector[i] > 384000)
                {
                    BwDefaultPresetVector[i] = 384000;
                }
            }

            // There are two passes: the first counts the enabled flags to size the array, and the
            // second fills it, so BwPresetVector has no unused slots. Flag i is paired with
            // default i. Flags other than 1 count as disabled, and with none enabled the result is
            // empty.
            for (int i = 0; i < BwPresetEnVect.Length; i++)
            {
                if (BwPresetEnVect[i] == 1)
                {
                    ind_active++;
                }
            }

            BwPresetVector = new int[ind_active];

            for (int i = 0; i < BwPresetEnVect.Length; i++)
            {
                if (BwPresetEnVect[i] == 1)
                {
                    BwPresetVector[cnt] = BwDefaultPresetVector[i];
                    cnt++;
                }
            }
        }

        /// <summary>
        /// Resets the full step list to DefaultStepList with every step enabled, discarding any
        /// enable choices held in these arrays.
        /// </summary>
        private void CreateCompleteStepList()
        {
            CompleteStepList_Value = new int[DefaultStepList.Length];
            CompleteStepList_Enable = new int[DefaultStepList.Length];
            for (int i = 0; i < DefaultStepList.Length; i++)
            {
                CompleteStepList_Value[i] = DefaultStepList[i];
                CompleteStepList_Enable[i] = 1;
            }
        }

        /// <summary>
        /// Builds UserStepList from the enabled steps. It iterates only over the shorter of the
        /// enable and value arrays, so a length mismatch never indexes past either. Example:
        /// enables {1,0,1} with values {10,100,1000} give {10,1000}.
        /// </summary>
        private void CreateUserStepList()
        {
            int ind_active = 0;
            int cnt = 0;
            int CompleteStepList_EnStateEnd;           

            CompleteStepList_EnStateEnd = CompleteStepList_Enable.Length;
            if (CompleteStepList_EnStateEnd > CompleteStepList_Value.Length)
            {
                CompleteStepList_EnStateEnd = CompleteStepList_Value.Length;
            }           

            //calc new user step vector
            for (int i = 0; i < CompleteStepList_EnStateEnd; i++)
            {
                if (CompleteStepList_Enable[i] == 1)
                {
                    ind_active++;
                }
            }

            UserStepList = new int[ind_active];

            for (int i = 0; i < CompleteStepList_EnStateEnd; i++)
            {
                if (CompleteStepList_Enable[i] == 1)
                {
                    UserStepList[cnt] = CompleteStepList_Value[i];
                    cnt++;
                }
            }
        }

        /// <summary>
        /// Serialises a preset vector as values each followed by a slash: {100,200} gives 100/200/
        /// and an empty vector gives an empty string. PresetVectorFromString reads this form back.
        /// </summary>
        private string PresetVectorToString(int[] vect)
        {
            string preset_values = "";
            for (int i = 0; i < vect.Length; i++)
            {
                preset_values = preset_values + vect[i].ToString() + "/";
            }
            return preset_values;
        }

        /// <summary>
        /// Parses the slash-separated form into integers, skipping empty pieces so the trailing
        /// slash adds nothing; non-numeric text makes Convert.ToInt32 throw. With chk_duplicates,
        /// only neighbouring pieces are compared, as text. So 100/100/ warns while 100/200/100/
        /// does not. The warning does not remove the duplicate, which is still returned.
        /// </summary>
        private int[] PresetVectorFromString(string str, bool chk_duplicates)
        {
            string[] PresetArray = str.Split('/');
            int ind_active = 0;
            int cnt = 0;

            for (int i = 0; i < PresetArray.Length; i++)
            {
                if (PresetArray[i] != "")
                {
                    ind_active++;
                }
            }

            int[] PresetVect = new int[ind_active];
           
            for (int i = 0; i < PresetArray.Length; i++)
            {
                if (PresetArray[i] != "")
                {
                    PresetVect[cnt] = Convert.ToInt32(PresetArray[i]);
                    cnt++;
                }               

                if (chk_duplicates && i > 0)
                {
                    if (PresetArray[i] == PresetArray[i - 1])
                    {
                        MessageBox.Show("Duplicates are not allowed in bw/step preset table\nPlease check the preset table in setup window.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }  
            }
            return PresetVect;
        }        

        /// <summary>
        /// Returns the first ConfigTable row whose inclusive range, from column 0 to column 1,
        /// contains freq, or -1 when none does. With overlapping ranges the earlier row wins: rows
        /// 0..10000 and 5000..20000 give row 0 for 7000.
        /// </summary>
        public int SearchDefaultIdx(long freq)
        {
            int freq_idx = -1;

            for (int i = 0; i < ConfigTable.Rows.Count; i++)
            {
                DataRow tmpRow = ConfigTable.Rows[i];
                if (freq >= Convert.ToInt64(tmpRow[0]) && freq <= Convert.ToInt64(tmpRow[1]))
                {
                    freq_idx = i;
                    break;
                }
            }

            return freq_idx;
        }


        /// <summary>
        /// Works out the step and mode a frequency would get without changing the receiver. Both
        /// start from ActiveRx and are overridden only when freq falls into a table row other than
        /// the one last applied. The step comes from the table only with UseStepFromTable on, and
        /// the mode only with the row's override flag set; a negative table mode becomes 0.
        /// UI_ExtIO is still set from column 9 of that row.
        /// </summary>
        private void GetStepDemod(long freq, ref int step, ref int Demod)
        {
            step = ActiveRx.FreqStep;
            Demod = ActiveRx.UI_DemodType;

            if (UseConfigTable)
            {
                int freq_idx = SearchDefaultIdx(freq);

                if (ActiveRx.FreqRelatedSettingsIdx != freq_idx && freq_idx >= 0)
                {
                    DataRow tmpRow = ConfigTable.Rows[freq_idx];
                    bool override_demod = Convert.ToBoolean(tmpRow[3]);

                    if (UseStepFromTable)
                    {
                        step = Convert.ToInt32(tmpRow[2]);
                    }

                    if (override_demod)
                    {                        
                        Demod = Convert.ToInt32(tmpRow[4]);
                        if (Demod < 0)
                            Demod = 0;
                    }

                    UI_ExtIO = Convert.ToByte(tmpRow[9]);
                }
            }
        }

        /// <summary>
        /// Rounds a frequency to the table step only when it enters a new table row and
        /// UseStepFromTable is on. Inside the row last applied, or outside every row, the input is
        /// returned unchanged. Rounding uses the active receiver's mode, ECSS type and bandwidth.
        /// </summary>
        private long SnapFreq(long InputFreq)
        {
            long output_freq = InputFreq;

            if (UseConfigTable)
            {
                int freq_idx = SearchDefaultIdx(InputFreq);

                if (freq_idx >= 0 && freq_idx != ActiveRx.FreqRelatedSettingsIdx)
                {
                    DataRow tmpRow = ConfigTable.Rows[freq_idx];
                    int step = Convert.ToInt32(tmpRow[2]);

                    if (UseStepFromTable)
                    {
                        output_freq = RoundFreq(InputFreq, step, ActiveRx.UI_DemodType, ActiveRx.UI_ECSSType, ActiveRx.UI_FilterBW, false);
                    }
                }
            }

            return output_freq;
        }

        /// <summary>
        /// Returns the mode for a frequency: the mode shown in comboMode, replaced by the table
        /// mode when the matching row has its override flag set. Unlike the other lookups it
        /// ignores FreqRelatedSettingsIdx, so it gives the same answer whether or not the row was
        /// already applied.
        /// </summary>
        private int GetDefaultDemod(int freq)
        {
            int output_demod = Management.GetModeIdFromName(comboMode.Text, SamplingFrequency);

            int freq_idx = SearchDefaultIdx(freq);

            if (UseConfigTable && freq_idx >= 0)
            {
                DataRow tmpRow = ConfigTable.Rows[freq_idx];
                bool override_demod = Convert.ToBoolean(tmpRow[3]);
                int demod = Convert.ToInt32(tmpRow[4]);

                // Negative table modes are mapped to 0 before use, as in the other lookups.
                if (demod < 0)
                    demod = 0;                

                if (override_demod)
                {                       
                    output_demod = demod;
                }
            }

            return output_demod;
        }

        /// <summary>
        /// Applies the band table to the active receiver when the frequency enters a different row.
        /// It sets the step and its displays, the mode, the ExtIO byte and the conversion default.
        /// FreqRelatedOffset comes from column 10 of any matching row, and is 0 outside every row
        /// or when the table is off.
        /// </summary>
        private void SetDefaultParameter(long freq)
        {
            if (UseConfigTable)
            {
                int freq_idx = SearchDefaultIdx(freq);

                if (ActiveRx.FreqRelatedSettingsIdx != freq_idx && freq_idx >= 0)
                {
                    DataRow tmpRow = ConfigTable.Rows[freq_idx];
                    int step = Convert.ToInt32(tmpRow[2]);
                    bool override_demod = Convert.ToBoolean(tmpRow[3]);
                    int demod = Convert.ToInt32(tmpRow[4]);

                    if (demod < 0)
                        demod = 0;

                    // The new step is pushed to the scroll bar, the step label and the notch
                    // increment together, so all three agree.
                    if (UseStepFromTable)
                    {
                        ActiveRx.FreqStep = step;
                        freqScrollBar3.ScrollStep = ActiveRx.FreqStep;
                        lblStep.Text = "Step " + FormatFreqValue(ActiveRx.FreqStep);
                        Setting_SetNotchFreqIncrement(FreqMeasUnit, UseStepSnap, ActiveRx.FreqStep);
                    }

                    if (override_demod)
                    {
                        // The mode change is made by setting the combo text, after the demod id
                        // has been turned into its display name.
                        comboMode.Text = Management.GetNameFromModeId(demod);
                    }

                    UI_ExtIO = Convert.ToByte(tmpRow[9]);

                    // Only while DwProp.DwConvMode is off does the row's flag set
                    // DwConvModeFreqDefault. When that value changes, the LO and then the tuning
                    // frequency are set again so both are recalculated with it.
                    if (DwProp.DwConvMode == false)
                    {
                        bool dw_conv_mode_tmp = Convert.ToBoolean(tmpRow[ID_MODE_RTTY]);

                        if (DwProp.DwConvModeFreqDefault != dw_conv_mode_tmp)
                        {
                            DwProp.DwConvModeFreqDefault = dw_conv_mode_tmp;
                            SetLoFreq(HwFlux, HwFlux.UI_LoFreq, true, true, false);
                            SetTuneFreq(ActiveRx, ActiveRx.UI_TuningFreq, true, true, false);
                        }
                    }
                }

                // The index is stored even when it is -1. Retuning within the same row then does
                // not apply it again, while leaving every row lets the next match count as new.
                ActiveRx.FreqRelatedSettingsIdx = freq_idx;

                if (freq_idx >= 0)
                {
                    DataRow tmpRow = ConfigTable.Rows[freq_idx];
                    FreqRelatedOffset = Convert.ToDouble(tmpRow[10]);
                }
                else
                {
                    FreqRelatedOffset = 0;
                }
            }
            else
            {
                FreqRelatedOffset = 0;
            }
        }

        /// <summary>
        /// Reapplies every colour group in a fixed order and redraws the receiver buttons last; the
        /// return value is always 0.
        /// </summary>
        public int LoadColorsCh2()
        {            
            LoadMainFormColors();
            ReInitFreqBarColor();
            LoadChkCheckedColors();
            LoadIFColors();
            LoadAudioColors();
            RefreshVrxButtons();
            return 0;
        }

        /// <summary>
        /// Set while the recovery pass in LoadMainFormColors runs, so the nested load it starts
        /// cannot begin another recovery.
        /// </summary>
        private bool loadingDefaultMainColors;

        /// <summary>
        /// Reads the main-window colours and palettes from MainColorSetup.xml into the spectrum
        /// plot, waterfall, range control and tuning bars. It then colours the buttons, pictures
        /// and labels of receivers 1 to 4 from the four tune-line colours. The code after the try
        /// block runs whether or not reading succeeded, so those controls take the plot's current
        /// colours even after a failed load.
        /// </summary>
        private int LoadMainFormColors()
        {
            try
            {
                string file_name = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                    "\\EVRIVEX\\FDM-SW2\\" + "MainColorSetup.xml";

                Xmlconfig MainColorSetupFile = new Xmlconfig(file_name, false);

                plotter1.DrawColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainSpectrumColor"].Value);
                plotter1.DrawColorMH = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainMHColor"].Value);
                plotter1.DrawColorWMH = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainSpectrumColorWMH"].Value);
                plotter1.DrawColorRef = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainRefColor"].Value);
                plotter1.GridColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainGridColor"].Value);                               
                plotter1.TuneLineColorVector[0] = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainTuneLineColor1"].Value);
                plotter1.FilterRectAlphaVector[0] = MainColorSetupFile.Settings["MainFilterRectAlpha1"].intValue;
                plotter1.TuneLineColorVector[1] = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainTuneLineColor2"].Value);
                plotter1.FilterRectAlphaVector[1] = MainColorSetupFile.Settings["MainFilterRectAlpha2"].intValue;
                plotter1.TuneLineColorVector[2] = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainTuneLineColor3"].Value);
                plotter1.FilterRectAlphaVector[2] = MainColorSetupFile.Settings["MainFilterRectAlpha3"].intValue;
                plotter1.TuneLineColorVector[3] = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainTuneLineColor4"].Value);
                plotter1.FilterRectAlphaVector[3] = MainColorSetupFile.Settings["MainFilterRectAlpha4"].intValue;
                plotter1.Notch1LineColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainNotch1LineColor"].Value);
                plotter1.Notch2LineColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainNotch2LineColor"].Value);
                plotter1.Notch1RectAlpha = MainColorSetupFile.Settings["MainNotch1RectAlpha"].intValue;
                plotter1.Notch2RectAlpha = MainColorSetupFile.Settings["MainNotch2RectAlpha"].intValue;                
                plotter1.ContactColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainContactColor"].Value);
                plotter1.InfoColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainInfoColor"].Value); 
                plotter1.FillerColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainFillerColor"].Value);
                plotter1.NyqColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["MainNyqColor"].Value);
                plotter1.CursorColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["CursorColor"].Value);

                // The waterfall's tune-line colours are copied from the spectrum's vector so each
                // receiver has the same colour in both views. The copy length is the waterfall
                // vector's length.
                Array.Copy(plotter1.TuneLineColorVector, evrivexWaterfall1.TuneLineColorVector, evrivexWaterfall1.TuneLineColorVector.Length);
                checkBoxNotch1.ForeColor = plotter1.Notch1LineColor;
                checkBoxNotch2.ForeColor = plotter1.Notch2LineColor;

                // The background palette is inverted with plotter1.InvertBgArrays right after
                // reading and before RedrawBG draws it.
                plotter1.BgThrValColor = SettingsUtilities.DoubleVectorFromString(MainColorSetupFile.Settings["PaletteThrBg"].Value);
                plotter1.BgColorVector = SettingsUtilities.ColorVectorFromString(MainColorSetupFile.Settings["PaletteColorBg"].Value);
                plotter1.InvertBgArrays();
                plotter1.RedrawBG();

                // The waterfall and the range control read the same palette keys, so both show one
                // palette.
                evrivexWaterfall1.ThrValColor = SettingsUtilities.DoubleVectorFromString(MainColorSetupFile.Settings["PaletteThr"].Value);
                evrivexWaterfall1.ColorVector = SettingsUtilities.ColorVectorFromString(MainColorSetupFile.Settings["PaletteColor"].Value);                
                evrivexRangeControl1.ThrValColor = SettingsUtilities.DoubleVectorFromString(MainColorSetupFile.Settings["PaletteThr"].Value);
                evrivexRangeControl1.ColorVector = SettingsUtilities.ColorVectorFromString(MainColorSetupFile.Settings["PaletteColor"].Value);

                plotter1.GridLabelsColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["GridLabelsColor"].Value);
                // A single TuningBarColor setting colours all three frequency bars and
                // FreqBarGridColor.
                freqScrollBar1.GridColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["TuningBarColor"].Value);
                freqScrollBar2.GridColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["TuningBarColor"].Value);
                freqScrollBar3.GridColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["TuningBarColor"].Value);
                FreqBarGridColor = SettingsUtilities.GetColorFromARGBString(MainColorSetupFile.Settings["TuningBarColor"].Value);
                freqScrollBar1.Refresh();
                freqScrollBar2.Refresh();
                freqScrollBar3.Refresh();
            }
            catch (Exception)
            {
                // If any setting cannot be read, the current colours are written to the file and
                // loading is attempted again, once.
                if (!loadingDefaultMainColors)
                {
                    // The flag is set before saving, so if the nested LoadMainFormColors call also
                    // fails it skips this branch. Finally clears the flag for the next load, and
                    // errors from the save or the retry are dropped.
                    loadingDefaultMainColors = true;
                    try
                    {
                        SaveMainFormColors(InvertPaletteBackground.No);
                        LoadMainFormColors();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        loadingDefaultMainColors = false;
                    }
                }
            }

            // The grid and plot are redrawn outside the try block so the display refreshes even
            // after a failed load.
            plotter1.RedrawGrid();
            plotter1.Refresh();

            btnVR1.BackColor = plotter1.TuneLineColorVector[0];
            btnVR2.BackColor = plotter1.TuneLineColorVector[1];
            btnVR3.BackColor = plotter1.TuneLineColorVector[2];
            btnVR4.BackColor = plotter1.TuneLineColorVector[3];

            pictVRX1.BackColor = plotter1.TuneLineColorVector[0];
            pictVRX2.BackColor = plotter1.TuneLineColorVector[1];
            pictVRX3.BackColor = plotter1.TuneLineColorVector[2];
            pictVRX4.BackColor = plotter1.TuneLineColorVector[3];

            lblRX1.ForeColor = plotter1.TuneLineColorVector[0];
            lblRX2.ForeColor = plotter1.TuneLineColorVector[1];
            lblRX3.ForeColor = plotter1.TuneLineColorVector[2];
            lblRX4.ForeColor = plotter1.TuneLineColorVector[3];

            pictSql1.BackColor = plotter1.TuneLineColorVector[0];
            pictSql2.BackColor = plotter1.TuneLineColorVector[1];
            pictSql3.BackColor = plotter1.TuneLineColorVector[2];
            pictSql4.BackColor = plotter1.TuneLineColorVector[3];

            lblFreqRx1.ForeColor = plotter1.TuneLineColorVector[0];
            lblFreqRx2.ForeColor = plotter1.TuneLineColorVector[1];
            lblFreqRx3.ForeColor = plotter1.TuneLineColorVector[2];
            lblFreqRx4.ForeColor = plotter1.TuneLineColorVector[3];

            return 0;
        }

        /// <summary>
        /// Writes the current colours and palettes to MainColorSetup.xml under the keys
        /// LoadMainFormColors reads. The tuning-bar colour is taken from freqScrollBar1 alone. With
        /// InvertPaletteBackground.Yes the background palette is inverted on copies before writing,
        /// so plotter1's own arrays are left as they are; with No they are written as held.
        /// </summary>
        private void SaveMainFormColors(InvertPaletteBackground invert)
        {
            string file_name = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                "\\EVRIVEX\\FDM-SW2\\" + "MainColorSetup.xml";

            Xmlconfig MainColorSetupFile = new Xmlconfig(file_name, true);

            MainColorSetupFile.Settings["MainSpectrumColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColor);
            MainColorSetupFile.Settings["MainMHColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorMH);
            MainColorSetupFile.Settings["MainSpectrumColorWMH"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorWMH);
            MainColorSetupFile.Settings["MainRefColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.DrawColorRef);
            MainColorSetupFile.Settings["MainGridColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.GridColor);
            MainColorSetupFile.Settings["GridLabelsColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.GridLabelsColor);
            MainColorSetupFile.Settings["MainTuneLineColor1"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[0]);
            MainColorSetupFile.Settings["MainFilterRectAlpha1"].intValue = plotter1.FilterRectAlphaVector[0];
            MainColorSetupFile.Settings["MainTuneLineColor2"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[1]);
            MainColorSetupFile.Settings["MainFilterRectAlpha2"].intValue = plotter1.FilterRectAlphaVector[1];
            MainColorSetupFile.Settings["MainTuneLineColor3"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[2]);
            MainColorSetupFile.Settings["MainFilterRectAlpha3"].intValue = plotter1.FilterRectAlphaVector[2];
            MainColorSetupFile.Settings["MainTuneLineColor4"].Value = SettingsUtilities.GetARGBColorString(plotter1.TuneLineColorVector[3]);
            MainColorSetupFile.Settings["MainFilterRectAlpha4"].intValue = plotter1.FilterRectAlphaVector[3];
            MainColorSetupFile.Settings["MainNotch1LineColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.Notch1LineColor);
            MainColorSetupFile.Settings["MainNotch2LineColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.Notch2LineColor);
            MainColorSetupFile.Settings["MainNotch1RectAlpha"].intValue = plotter1.Notch1RectAlpha;
            MainColorSetupFile.Settings["MainNotch2RectAlpha"].intValue = plotter1.Notch2RectAlpha;             
            MainColorSetupFile.Settings["MainMk1Color"].Value = SettingsUtilities.GetARGBColorString(plotter1.Mk1Color);
            MainColorSetupFile.Settings["MainMk2Color"].Value = SettingsUtilities.GetARGBColorString(plotter1.Mk2Color);
            MainColorSetupFile.Settings["MainContactColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.ContactColor);
            MainColorSetupFile.Settings["MainInfoColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.InfoColor);
            MainColorSetupFile.Settings["MainFillerColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.FillerColor);
            MainColorSetupFile.Settings["MainNyqColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.NyqColor);
            MainColorSetupFile.Settings["CursorColor"].Value = SettingsUtilities.GetARGBColorString(plotter1.CursorColor);
            MainColorSetupFile.Settings["TuningBarColor"].Value = SettingsUtilities.GetARGBColorString(freqScrollBar1.GridColor);
            MainColorSetupFile.Settings["PaletteThr"].Value = SettingsUtilities.IntVectorToString(evrivexWaterfall1.ThrValColor);
            MainColorSetupFile.Settings["PaletteColor"].Value = SettingsUtilities.ColorVectorToString(evrivexWaterfall1.ColorVector);

            if (invert == InvertPaletteBackground.Yes)
            {
                // Copies are passed by ref so the inversion works on them rather than on
                // plotter1's arrays.
                double[] tmpThr = new double[plotter1.BgThrValColor.Length];
                Color[] tmpCol = new Color[plotter1.BgColorVector.Length];

                Array.Copy(plotter1.BgThrValColor, tmpThr, plotter1.BgThrValColor.Length);
                Array.Copy(plotter1.BgColorVector, tmpCol, plotter1.BgColorVector.Length);

                clsDefForMiraLin.InvertBgArrays(ref tmpThr, ref tmpCol);
                    
                MainColorSetupFile.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(tmpThr);
                MainColorSetupFile.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(tmpCol);
            }
            else
            {
                MainColorSetupFile.Settings["PaletteThrBg"].Value = SettingsUtilities.IntVectorToString(plotter1.BgThrValColor);
                MainColorSetupFile.Settings["PaletteColorBg"].Value = SettingsUtilities.ColorVectorToString(plotter1.BgColorVector);
            }

            MainColorSetupFile.Save(file_name);
        }
    }
}
