/*
 * Declares enums for frequency units, label layout and content, palette background and DRM
 * schedule sources, plus two interfaces. InterfaceSetupForm exposes an IP address list and a
 * sample rate. In IRemoteCmd, most commands return an int status and hand data back through out
 * parameters, with RetVal.OP_FAILED (-1) as a failure value. The spectrum getters instead return
 * arrays and take their size by ref.
 */
using System;
using System.Collections.Generic;

namespace MiraLin
{
    /// <summary>
    /// FrequencyUnits.
    /// </summary>
    public enum FreqUnits
    {
        Hz = 0,
        kHz
    } // FrequencyUnits

    public enum LabelsOrientation
    {
        Horizontal = 0,
        Oblique,
        Vertical
    }

    public enum LabelsDisplay
    {
        Main = 0,
        IF,
        MainAndIF
    }

    public enum LabelsDisplayModes
    {
        None = 0,
        MousePos,
        LOFreq,
        FreqRange
    }

    public enum InvertPaletteBackground
    {
        No = 0,
        Yes
    }

    public enum DrmSchedules
    {
        DefaultUrl = 0,
        CustomUrl,
        IniFile
    }

    public interface InterfaceSetupForm
    {
        List<String> GetIPAddressList();
        int GetFsample();
    }

    public interface IRemoteCmd
    {
        /// <summary>
        /// Nested types inside an interface need C# 8 or later; here InfoIdx numbers its entries 0,
        /// 1 and 2 implicitly.
        /// </summary>
        enum InfoIdx { DEVICE_VID, SERIAL_NUMBER, DEVICE_NAME }
        /// <summary>
        /// Only the failure code is named, so a caller can compare a returned int against
        /// (int)RetVal.OP_FAILED.
        /// </summary>
        enum RetVal { OP_FAILED = -1 }

        /// <summary>
        /// Field lengths and record limits come from the caller rather than being fixed by the
        /// interface.
        /// </summary>
        int RemoteCmdBandFreq(int p2, int p3, string rxValue, out string txValue, int FREQ_LEN, int TYPE_LEN, int COLOR_LEN, int MAX_RECORD);
        int RemoteCmdMemories(int p2, int p3, string rxValue, out string txValue, int CHAR_STARTSTOP, int FREQ_LEN, int LABEL_LEN, int MODE_LEN, int LIST_LEN, int MAX_RECORD);
        int RemoteCmdGetGeneralState(int rxIdx, out string rxValue);
        int RemoteCmdGetRecState(int rxIdx, out int rxValue);
        int RemoteCmdSetRecState(int rxIdx, int rxValue, string fileName);
        int RemoteCmdGetTxState(int rxIdx, out int rxValue);
        int RemoteCmdSetTxState(int rxIdx, int rxValue);
        int RemoteCmdGetLoFreq(out long value);
        int RemoteCmdSetLoFreq(long value);
        int RemoteCmdGetRxState(int rxIdx, out int rxValue);
        int RemoteCmdToggleRxState(int rxIdx, int enValue);
        int RemoteCmdGetLockedRx(int rxIdx, out int rxValue);
        int RemoteCmdSetLockedRx(int rxIdx, int rxValue);
        int RemoteCmdGetSnapRx(out int rxValue);
        int RemoteCmdSetSnapRx(int rxValue);

        int RemoteCmdSetTuning(int rxIdx, long rxValue);
        int RemoteCmdGetTuning(int rxIdx, out long rxValue);
        int RemoteCmdGetFreqStep(int rxIdx, out int rxValue);
        int RemoteCmdSetFreqStep(int rxIdx, int rxValue);
        int RemoteCmdGetDemodMode(int rxIdx, out int rxValue);
        int RemoteCmdSetDemodMode(int rxIdx, int rxValue);

        int RemoteCmdGetSMeter(int rxIdx, out int rxValue);

        int RemoteCmdGetPeak(int rxIdx, out float  rxValue);

        /// <summary>
        /// Unlike the out parameters above, ref lets size carry a value into the call and another
        /// back out.
        /// </summary>
        double[] RemoteCmdGetSpectrum(ref int size);
        int[] RemoteCmdGetSpectrumParameters(ref int size);
        short[] RemoteCmdGetSpectrumQuantized(ref int size);
    }
} // TRX_DspModel
