/*
 * Implements the remote-control interface on the main receiver form: each method turns a remote
 * get or set request into a read of receiver state or a call to the same handler the form's
 * controls use. Per-receiver data comes from HwFlux.VRXVector by index, while several setters act
 * only when the index matches ActiveRx, the currently selected receiver. Most methods return 1 on
 * success, 0 when the request targets a receiver that is not selected or is switched off, and -1
 * on bad input or a caught exception. The spectrum methods copy the plotter's current Y data and
 * describe its layout so a remote client can draw it.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;


namespace MiraLin
{
    public partial class RX2 : System.Windows.Forms.Form, IRemoteCmd
    {
        #region "RemoteCmdToggleRxState"
        /// <summary>
        /// Only enValue 1 does anything: indexes 0 to 3 each call that receiver's button handler,
        /// so the receiver state flips rather than being set to a given value. Any other enValue or
        /// index returns -1 without touching the form.
        /// </summary>
        public int RemoteCmdToggleRxState(int rxIdx, int enValue)
        {
            int functReturnValue = -1;
            if (enValue == 1)
            {
                switch (rxIdx)
                {
                    case 0:
                        this.CbBtnVRX1Changed();
                        functReturnValue = 1;
                        break;
                    case 1:
                        this.CbBtnVRX2Changed();
                        functReturnValue = 1;
                        break;
                    case 2:
                        this.CbBtnVRX3Changed();
                        functReturnValue = 1;
                        break;
                    case 3:
                        this.CbBtnVRX4Changed();
                        functReturnValue = 1;
                        break;
                }

                //*** remote output ***
                if (functReturnValue == 1)
                {
                    // After a successful toggle, the result of RemoteCmdGetRxState becomes this
                    // method's return value, and the index it hands back through its out parameter
                    // is discarded.
                    int remoteCmdRxIdx = -1;
                    functReturnValue = this.RemoteCmdGetRxState(rxIdx, out remoteCmdRxIdx);
                }
            }

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SetLockedRx"
        /// <summary>
        /// Encodes the lock state as 1 for LockToCF, 2 for LockToAbs and 0 for neither; LockToCF is
        /// tested first, so it wins if both flags are set. Returns -1 with rxValue -1 when rxIdx is
        /// outside VRXVector.
        /// </summary>
        public int RemoteCmdGetLockedRx(int rxIdx, out int rxValue)
        {
            int functReturnValue = -1;
            rxValue = -1;
            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {
                // For the selected receiver the flags are read through ActiveRx; any other
                // receiver is read straight from its VRXVector entry.
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    if (this.ActiveRx.LockToCF)
                        rxValue = 1;
                    else
                        if (this.ActiveRx.LockToAbs) rxValue = 2; else rxValue = 0;
                }
                else
                {//when not the current RX is selected, check the flags before selecting this receiver
                    if (this.HwFlux.VRXVector[rxIdx].LockToCF)
                        rxValue = 1;
                    else
                        if (this.HwFlux.VRXVector[rxIdx].LockToAbs) rxValue = 2; else rxValue = 0;
                }

                functReturnValue = 1;
            }
            return functReturnValue;
        }
        /// <summary>
        /// Only four transitions are accepted: unlocked to 1 or 2, and locked to CF or Abs back to
        /// 0. Any other pair, including asking for the state already set or switching from one lock
        /// kind to the other, leaves functReturnValue at -1, so a client must send 0 before
        /// changing lock kind.
        /// </summary>
        public int RemoteCmdSetLockedRx(int rxIdx, int rxValue)
        {
            int functReturnValue = -1;
            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    if (!this.ActiveRx.LockToCF && !this.ActiveRx.LockToAbs && (rxValue == 1))
                    {
                        // Calls the checkbox handler rather than setting the flag directly, so the
                        // form reacts as if the user had clicked the control.
                        this.CbChkFreqLockChanged(true);
                        functReturnValue = 1;
                    }
                    else if (!this.ActiveRx.LockToCF && !this.ActiveRx.LockToAbs && (rxValue == 2))
                    {
                        this.CbChkFreqLockAbsChanged(true);
                        functReturnValue = 1;
                    }
                    else if (this.ActiveRx.LockToCF && !this.ActiveRx.LockToAbs && (rxValue == 0))
                    {
                        this.CbChkFreqLockChanged(false);
                        functReturnValue = 1;
                    }
                    else if (!this.ActiveRx.LockToCF && this.ActiveRx.LockToAbs && (rxValue == 0))
                    {
                        this.CbChkFreqLockAbsChanged(false);
                        functReturnValue = 1;
                    }
                }
                else
                    functReturnValue = 0;//else: another receiver is selected
            }

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SetSnapRx"
        /// <summary>
        /// Always succeeds; rxValue mirrors the snap checkbox, 1 when checked and 0 otherwise.
        /// </summary>
        public int RemoteCmdGetSnapRx(out int rxValue)
        {
            int functReturnValue = 1;
            rxValue = 0;
            if (this.chkSnap.Checked)
                rxValue = 1;

            return functReturnValue;
        }
        /// <summary>
        /// Accepts only 0 and 1, which go through the checkbox handler; any other value returns -1
        /// and leaves snap unchanged.
        /// </summary>
        public int RemoteCmdSetSnapRx(int rxValue)
        {
            int functReturnValue = 1;
            switch (rxValue)
            {
                case 0:
                    this.CbChkSnapChanged(false);
                    break;
                case 1:
                    this.CbChkSnapChanged(true);
                    break;
                default:
                    functReturnValue = -1;
                    break;
            }

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SetLoFreq"
        /// <summary>
        /// Passes the value to CbRemoteSetLoFreq unchecked and always reports success.
        /// </summary>
        public int RemoteCmdSetLoFreq(Int64 value)
        {
            this.CbRemoteSetLoFreq(value);
            return 1;
        }
        public int RemoteCmdGetLoFreq(out Int64 value)
        {
            // Convert.ToInt64 makes the product 100,000,000,000 evaluate as long, where int
            // arithmetic would overflow. The modulo keeps only the low digits, so 123,456,789,012
            // is reported as 23,456,789,012, while 145,000,000 passes through unchanged.
            value = this.HwFlux.UI_LoFreq % (Convert.ToInt64(100) * 1000 * 1000 * 1000);
            return 1;
        }
        #endregion

        #region "RemoteCmdGet/SetTuning"
        /// <summary>
        /// An rxIdx outside VRXVector throws IndexOutOfRangeException, which the catch turns into
        /// -1; any exception from CbSetTuneFreq ends the same way. Unlike the lock and step
        /// setters, this one works on any receiver, not just the selected one.
        /// </summary>
        public int RemoteCmdSetTuning(int rxIdx, Int64 rxValue)
        {
            int functReturnValue = -1;
            try
            {
                this.CbSetTuneFreq(this.HwFlux.VRXVector[rxIdx], rxValue, false, true);
                functReturnValue = 1;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }

            return functReturnValue;
        }
        public int RemoteCmdGetTuning(int rxIdx, out Int64 rxValue)
        {
            Int64 tmpRxValue = 0;
            int functReturnValue = -1;
            try
            {
                // Same modulo as RemoteCmdGetLoFreq; the temporary lets rxValue stay 0 when the
                // lookup throws.
                tmpRxValue = this.HwFlux.VRXVector[rxIdx].UI_TuningFreq % (Convert.ToInt64(100) * 1000 * 1000 * 1000);
                functReturnValue = 1;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }
            rxValue = tmpRxValue;

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SetFreqStep"
        /// <summary>
        /// Reads the step for any receiver; on a bad index rxValue is 0 and the result is -1.
        /// </summary>
        public int RemoteCmdGetFreqStep(int rxIdx, out int rxValue)
        {
            int tmpRxValue = 0;
            int functReturnValue = -1;
            try
            {
                tmpRxValue = this.HwFlux.VRXVector[rxIdx].FreqStep;
                functReturnValue = 1;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }
            rxValue = tmpRxValue;

            return functReturnValue;
        }
        /// <summary>
        /// Only the selected receiver is changed, and only by the relative values -1 and 1 passed
        /// to CbSelFreqStep. Any other value, or another receiver's index, returns 0 instead of an
        /// error.
        /// </summary>
        public int RemoteCmdSetFreqStep(int rxIdx, int rxValue)
        {
            int functReturnValue = -1;
            try
            {//During remote call we are not able to detect RX freqstep CTL active
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    switch (rxValue)
                    {
                        case -1:
                        case 1:
                            this.CbSelFreqStep(rxValue);
                            functReturnValue = 1;
                            break;

                        default:
                            functReturnValue = 0;
                            break;
                    }
                }
                else
                    functReturnValue = 0;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SetDemodMode"

        /// <summary>
        /// This function gets the demodulator mode dependig on rxIdx
        /// </summary>
        /// <param name="rxIdx"></param>
        /// <param name="rxValue"></param>
        /// <returns></returns>
        public int RemoteCmdGetDemodMode(int rxIdx, out int rxValue)
        {
            int tmpRxValue = 0;
            int functReturnValue = -1;
            try
            {
                // An out-of-range rxIdx throws here and yields -1 with rxValue 0.
                tmpRxValue = this.HwFlux.VRXVector[rxIdx].UI_DemodType;
                functReturnValue = 1;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }
            rxValue = tmpRxValue;

            return functReturnValue;
        }
        /// <summary>
        /// This function sets the demodulator mode dependig on rxIdx
        /// </summary>
        /// <param name="rxIdx"></param>
        /// <param name="rxValue"></param>
        /// <returns></returns>
        public int RemoteCmdSetDemodMode(int rxIdx, int rxValue)
        {
            int functReturnValue = -1;
            try
            {
                // The mode index must fall inside Management.ModeNameVector; a value outside it
                // returns -1 before the receiver is checked.
                if ((rxValue >= 0) && (rxValue < Management.ModeNameVector.Length))
                {
                    if (this.ActiveRx.RxIdx == rxIdx)
                    {
                        // CbSetDemodIdx signals success with 0; any other result leaves
                        // functReturnValue at -1 even though the index was valid.
                        if (this.CbSetDemodIdx(rxValue) == 0)
                        {//On success it returns 0
                            functReturnValue = 1;
                        }
                    }
                    else
                        functReturnValue = 0;
                }
                else
                    functReturnValue = -1;
            }
            catch (Exception)
            {
                functReturnValue = -1;
            }

            return functReturnValue;
        }
        #endregion

        #region "RemoteCmdGet/SMeter"
        /// <summary>
        /// CalculateSMeter is run on the receiver's SmeterVal, and the text it leaves in
        /// smVrxDisplString is then parsed rather than the raw value. The first two characters map
        /// to an integer scale, for example "S7" gives 9. A prefix not listed leaves rxValue -1 and
        /// returns -1. A receiver whose button is Off returns 0 with rxValue -1.
        /// </summary>
        public int RemoteCmdGetSMeter(int rxIdx, out int rxValue)
        {
            int functReturnValue = -1;
            int tmpRxValue = -1;
            string rxString = "";

            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {
                if (this.VRXStatusVector[rxIdx] != VRXButtonStatus.Off)
                {
                    try
                    {
                        CalculateSMeter(this.HwFlux.VRXVector[rxIdx].SmeterVal);
                        // A display string shorter than two characters makes Substring throw, and
                        // the catch below returns -1.
                        rxString = this.smVrxDisplString.Substring(0, 2);
                        switch (rxString)
                        {
                            case "S0":
                                tmpRxValue = 0;
                                functReturnValue = 1;
                                break;
                            case "S1":
                                tmpRxValue = 2;
                                functReturnValue = 1;
                                break;
                            case "S2":
                                tmpRxValue = 3;
                                functReturnValue = 1;
                                break;
                            case "S3":
                                tmpRxValue = 4;
                                functReturnValue = 1;
                                break;
                            case "S4":
                                tmpRxValue = 5;
                                functReturnValue = 1;
                                break;
                            case "S5":
                                tmpRxValue = 6;
                                functReturnValue = 1;
                                break;
                            case "S6":
                                tmpRxValue = 8;
                                functReturnValue = 1;
                                break;
                            case "S7":
                                tmpRxValue = 9;
                                functReturnValue = 1;
                                break;
                            case "S8":
                                tmpRxValue = 10;
                                functReturnValue = 1;
                                break;
                            case "S9":
                                tmpRxValue = ID_MODE_RTTY;
                                functReturnValue = 1;
                                break;
                            case "--":
                                // "--" is reported as the S0 reading.
                                tmpRxValue = 0;//treat it like the S0 value 
                                functReturnValue = 1;
                                break;
                        }//Switch
                    }
                    catch
                    {
                        functReturnValue = -1;
                    }//Try

                    //*** Check the special cases...S9+10, S9+20, ...
                    if (tmpRxValue > -1)
                    {
                        try
                        {
                            rxString = this.smVrxDisplString.Substring(0, 5);
                            switch (rxString)
                            {
                                case "S9+10":
                                    tmpRxValue = ID_MODE_WB_FM_PLUS;
                                    functReturnValue = 1;
                                    break;
                                case "S9+20":
                                    tmpRxValue = ID_MODE_ECSS;
                                    functReturnValue = 1;
                                    break;
                                case "S9+30":
                                    tmpRxValue = 16;
                                    functReturnValue = 1;
                                    break;
                                case "S9+40":
                                    tmpRxValue = 18;
                                    functReturnValue = 1;
                                    break;
                                case "S9+50":
                                    tmpRxValue = 20;
                                    functReturnValue = 1;
                                    break;
                                case "S9+60":
                                    tmpRxValue = 22;
                                    functReturnValue = 1;
                                    break;
                            }//Switch
                        }
                        catch
                        {

                        }//Try
                    }

                }//if this vrx-button not disabled
                else
                    functReturnValue = 0;//VRX disabled
            }

            rxValue = tmpRxValue;

            return functReturnValue;
        }
        /// <summary>
        /// Uses the same on/off checks as RemoteCmdGetSMeter but returns the numeric
        /// smVrxDisplValue left by CalculateSMeter. rxValue starts at -150.0 so a bad index, an Off
        /// receiver or an exception all report that floor.
        /// </summary>
        public int RemoteCmdGetPeak(int rxIdx, out float rxValue)
        {
            int functReturnValue = -1;
            rxValue = -150.0f;

            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {
                if (this.VRXStatusVector[rxIdx] != VRXButtonStatus.Off)
                {
                    try
                    {
                        CalculateSMeter(this.HwFlux.VRXVector[rxIdx].SmeterVal);
                        rxValue = this.smVrxDisplValue;
                        functReturnValue = 1;
                    }
                    catch (Exception)
                    {
                        functReturnValue = -1;
                    }
                }//if this vrx-button not disabled
                else
                    functReturnValue = 0;//VRX disabled
            }

            return functReturnValue;
        }



        #endregion

        #region "RemoteCmdGet/Spectrum"
        /// <summary>
        /// The result always has PlotSpectrumPointN elements, and size tells how many of them hold
        /// plotter data.
        /// </summary>
        public double[] RemoteCmdGetSpectrum(ref int size)
        {
            double[] data = new double[this.PlotSpectrumPointN];
            try
            {
                Array.Clear(data, 0, data.Length);
                // If Ydata1 is shorter than the buffer, the tail stays zero from the clear and
                // size is Ydata1.Length; if it is longer, Array.Copy throws and the catch takes
                // over.
                Array.Copy(this.plotter1.Ydata1, 0, data, 0, this.plotter1.Ydata1.Length);
                size = this.plotter1.Ydata1.Length;
            }
            catch
            {
                if (data.Length == this.PlotSpectrumPointN)
                {
                    // Recovers from an oversized Ydata1 by copying only the first
                    // PlotSpectrumPointN points and reporting that count as size.
                    if (this.plotter1.Ydata1.Length > this.PlotSpectrumPointN)
                    {
                        Array.Copy(this.plotter1.Ydata1, 0, data, 0, this.PlotSpectrumPointN);
                        size = this.PlotSpectrumPointN;
                    }
                }
                else
                    size= -1;
            }
            return data;
        }
        /// <summary>
        /// Fills a fixed-order integer header describing the spectrum: the constant 1, sampling
        /// frequency, SPECTRUM_POINT, PlotSpectrumPointN, start and stop indexes, LO frequency,
        /// start and stop offsets, a 0 placeholder and the averaging depth. Eleven entries are
        /// written, so N_REMOTE_SPECTRUM_PARAMS_MAX must be at least 11 or an entry write throws.
        /// </summary>
        public int[] RemoteCmdGetSpectrumParameters(ref int size)
        {
            int[] data = new int[N_REMOTE_SPECTRUM_PARAMS_MAX];
            int idx = 0;
            int startFreq = 0;
            int stopFreq = 0;
            long freqLo = 0;


            size = 0;
            try
            {
                Array.Clear(data, 0, data.Length);
                data[idx] = 1;
                idx++;
                data[idx] = this.SamplingFrequency;
                idx++;
                data[idx] = SPECTRUM_POINT;
                idx++;
                data[idx] = this.PlotSpectrumPointN;
                idx++;
                data[idx] = this.StartSpectrumIdx;
                idx++;
                data[idx] = this.StopSpectrumIdx;
                idx++;
                // The band edges are sent as offsets from the LO frequency, cast to int, so
                // CalcFreqFromIdx results are relative to UI_LoFreq on the wire.
                startFreq = (int)(this.CalcFreqFromIdx(this.StartSpectrumIdx) - this.HwFlux.UI_LoFreq);
                stopFreq = (int)(this.CalcFreqFromIdx(this.StopSpectrumIdx) - this.HwFlux.UI_LoFreq);
                // Here the modulo is 1,000,000,000 in int arithmetic, so the remainder always fits
                // Convert.ToInt32; 1,296,000,000 is sent as 296,000,000.
                freqLo = this.HwFlux.UI_LoFreq % (1000 * 1000 * 1000);
                data[idx] = Convert.ToInt32(freqLo);
                idx++;
                data[idx] = startFreq;
                idx++;
                data[idx] = stopFreq;
                idx++;
                data[idx] = 0;
                idx++;
                data[idx] = this.PlotAvgDepth;
                idx++;
            }
            catch
            {
                if (idx != N_REMOTE_SPECTRUM_PARAMS_MAX)
                {//Do not overwrite the retval if it is already OK
                    size = -1;
                    return new int[0];
                }
            }
            finally
            {
                // The finally block runs on every path, including after the catch's return, so the
                // size it sets here is the one the caller sees: the count of entries written when
                // it fits the array, otherwise -1 with an empty array.
                if (idx <= N_REMOTE_SPECTRUM_PARAMS_MAX)
                {
                    size = idx;
                }
                else
                {
                    size = -1;
                    data = new int[0];
                }
            }
            return data;
        }

        /// <summary>
        /// Same copy and recovery logic as RemoteCmdGetSpectrum, but each point is scaled to a
        /// 16-bit integer as data[i] / 180 * 32768; for example -90 becomes -16384 and -180 becomes
        /// -32768. Points not filled from Ydata1 stay 0.
        /// </summary>
        public short[] RemoteCmdGetSpectrumQuantized(ref int size)
        {
            double[] data = new double[this.PlotSpectrumPointN];
            short[] dataNew = new short[this.PlotSpectrumPointN];

            try
            {
                Array.Copy(this.plotter1.Ydata1, 0, data, 0, this.plotter1.Ydata1.Length);
                int YStop = (int)this.plotter1.YStop;
                int YStart = (int)this.plotter1.YStart;
                size = this.plotter1.Ydata1.Length;

                for (int i = 0; i < dataNew.Length; i++)
                {
                    // Convert.ToInt16 rounds to the nearest integer and throws OverflowException
                    // for results outside the short range, which sends control to the catch.
                    dataNew[i] = Convert.ToInt16((data[i]/(double)180) * Math.Pow(2,15));
                }
            }
            catch
            {
                if (data.Length == this.PlotSpectrumPointN)
                {
                    if (this.plotter1.Ydata1.Length > this.PlotSpectrumPointN)
                    {
                        Array.Copy(this.plotter1.Ydata1, 0, data, 0, this.PlotSpectrumPointN);
                        int YStop = (int)this.plotter1.YStop;
                        int YStart = (int)this.plotter1.YStart;
                        size = this.PlotSpectrumPointN;

                        for (int i = 0; i < this.PlotSpectrumPointN; i++)
                        {
                            dataNew[i] = Convert.ToInt16((data[i] / (double)180) * Math.Pow(2, 15));
                        }
                    }
                }
                else
                    size = -1;
            }
            return dataNew;
        }
        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the Form base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }//Class
}//Namespace
