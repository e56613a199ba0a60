using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The hardware side of the library: the receiver reached through its ExtIO driver library. The
/// device is opened at start-up for the VID/PID/serial number the host names; every front-end
/// setting goes to it, and its calibration offsets turn levels in dBFS into dBm.
/// </summary>
internal unsafe partial class Module1
{
    private const string ExtIO = "ExtIO";

    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_Open(ushort vid, ushort pid, string serial);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern void ExtIO_Close();
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_GetDeviceInfo(StringBuilder model, int modelLen, out int adcClock, out int fwMaj, out int fwMin, out int dllMaj, out int dllMin);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_ConfigCount();
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_ConfigInfo(int id, out int channels, StringBuilder text, int len);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_SetConfig(int ch, int id);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_GetSampleRate(int ch);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_SetLO(int ch, nint hz);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern nint ExtIO_GetLO(int ch);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_SetControl(string name, double value);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern double ExtIO_GetControl(string name);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_ReadEeprom(int idx, out float value);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_WriteEeprom(int idx, float value);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_ReadEepromText(int item, StringBuilder buf, int len);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_WriteEepromText(int item, string text);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_I2C(int write, int chip, int address, byte* data, int len);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_GetBandTables(uint* dst, int maxWords);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_ReadAccessory(StringBuilder id, int len, out int shift, out int swap);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_CatWrite(byte[] cmd, int len);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_CatPending();
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] internal static extern int ExtIO_CatRead(byte[] buf, int len);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_StartStream(int ch);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern void ExtIO_StopStream(int ch);
    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_ReadIQ(int ch, Ipp32fc* iq, int n);

    [DllImport(ExtIO, CallingConvention = CallingConvention.Cdecl)] private static extern int ExtIO_GetStatus();

    internal static bool DeviceOpen;

    /// <summary>The driver's status word while the device is open (bit 0x200: keyed), else the result of the open.</summary>
    internal static int ExtIODllErrorCode => DeviceOpen ? ExtIO_GetStatus() : ExtIOOpenStatus;
    internal static string DeviceModel = "";
    internal static int AdcClock, FwMajor, FwMinor, ExtIODllMajor, ExtIODllMinor;

    /// <summary>Offsets in force (dB), as stored in the EEPROM until SetOffset changes one.</summary>
    internal static float[] ActiveOffset = new float[11];

    private static readonly string[] OffsetControl = { null, "ATT", "LP30", "PREAMP", null, "ATT2" };

    /// <summary>Opens the device with this identity; its result becomes ExtIOOpenStatus.</summary>
    internal static int OpenDevice(ushort VID, ushort PID, string SerialNumber)
    {
        if (ExtIO_Open(VID, PID, SerialNumber) != 0)
            return -1;
        var model = new StringBuilder(32);
        ExtIO_GetDeviceInfo(model, model.Capacity, out AdcClock, out FwMajor, out FwMinor, out ExtIODllMajor, out ExtIODllMinor);
        DeviceModel = model.ToString();
        for (int i = 0; i < ActiveOffset.Length; i++)
            ExtIO_ReadEeprom(i, out ActiveOffset[i]);
        DeviceOpen = true;
        return 0;
    }

    internal static void CloseDevice()
    {
        if (DeviceOpen)
            ExtIO_Close();
        DeviceOpen = false;
    }

    /// <summary>dB added to a level in dBFS to read dBm with the front end as it is set.</summary>
    internal static float LevelCalibrationDb()
    {
        float db = ActiveOffset[0] + SMeterCompensation;
        if (!DeviceOpen)
            return db;
        for (int i = 1; i < OffsetControl.Length; i++)
            if (OffsetControl[i] != null && ExtIO_GetControl(OffsetControl[i]) != 0)
                db += ActiveOffset[i];
        return db + (float)ExtIO_GetControl("ATT_S3");
    }

    internal static bool SetDeviceControl(string Name, double Value)
    {
        return DeviceOpen && ExtIO_SetControl(Name, Value) == 0;
    }

    internal static double GetDeviceControl(string Name)
    {
        return DeviceOpen ? ExtIO_GetControl(Name) : 0;
    }

    internal static bool SetDeviceLO(int IdxChannel, int Frequency)
    {
        return DeviceOpen && ExtIO_SetLO(IdxChannel, Frequency) == 0;
    }

    /// <summary>Selects configuration ConfigId on a channel; returns its sample rate or -1.</summary>
    internal static int SetDeviceConfig(int IdxChannel, int ConfigId)
    {
        if (!DeviceOpen || ExtIO_SetConfig(IdxChannel, ConfigId) != 0)
            return -1;
        return ExtIO_GetSampleRate(IdxChannel);
    }

    internal static bool StartDeviceStream(int IdxChannel)
    {
        return DeviceOpen && ExtIO_StartStream(IdxChannel) == 0;
    }

    internal static void StopDeviceStream(int IdxChannel)
    {
        if (DeviceOpen)
            ExtIO_StopStream(IdxChannel);
    }

    /// <summary>Reads one block of IQ; a failed read counts as a USB read error.</summary>
    internal static bool ReadDeviceBlock(int IdxChannel, Ipp32fc* Block, int Length)
    {
        if (DeviceOpen && ExtIO_ReadIQ(IdxChannel, Block, Length) == Length)
            return true;
        ExtIOcntReadUsbError++;
        return false;
    }

    internal static bool ReadEepromOffset(int Idx, out float Value)
    {
        Value = 0f;
        return DeviceOpen && ExtIO_ReadEeprom(Idx, out Value) == 0;
    }

    /// <summary>EEPROM item 0 serial number, 1 HW version, 2 DCM serial.</summary>
    internal static string ReadEepromText(int Item)
    {
        var text = new StringBuilder(32);
        return DeviceOpen && ExtIO_ReadEepromText(Item, text, text.Capacity) >= 0 ? text.ToString() : null;
    }

    /// <summary>EEPROM writes are service functions: only in service mode.</summary>
    internal static bool WriteEepromText(int Item, string Text)
    {
        return DeviceOpen && ServiceMode && ExtIO_WriteEepromText(Item, Text) == 0;
    }

    /// <summary>Stores an offset in the EEPROM (service mode only) and puts it in force.</summary>
    internal static bool WriteOffset(int Idx, float Value)
    {
        if (!DeviceOpen || !ServiceMode || ExtIO_WriteEeprom(Idx, Value) != 0)
            return false;
        ActiveOffset[Idx] = Value;
        return true;
    }

    /// <summary>Puts an offset in force without storing it.</summary>
    internal static bool SetOffset(int Idx, float Value)
    {
        if ((uint)Idx >= (uint)ActiveOffset.Length)
            return false;
        ActiveOffset[Idx] = Value;
        return true;
    }

    internal static int IsXilinxI2S()
    {
        return GetDeviceControl("DAC") != 0 ? 1 : 0;
    }

    internal static bool EnableXilinxDAC(bool On)
    {
        return SetDeviceControl("DAC", On ? 1 : 0);
    }

    internal static bool EnableLP30MHZ(bool On)
    {
        return SetDeviceControl("LP30", On ? 1 : 0);
    }

    internal static bool EnableAtt(bool On)
    {
        return SetDeviceControl("ATT", On ? 1 : 0);
    }

    internal static bool EnableAtt2(bool On)
    {
        return SetDeviceControl("ATT2", On ? 1 : 0);
    }

    internal static bool SetExtIO(byte Value)
    {
        return SetDeviceControl("EXTIO", Value);
    }

    /// <summary>ADC back to its power-on settings: no digital gain, no DC correction.</summary>
    internal static bool WriteDefaultADCconfiguration()
    {
        return SetDeviceControl("ADC_GAIN_ON", 0) && SetDeviceControl("ADC_GAIN_DB", 0) && SetDeviceControl("ADC_DCCORR", 0);
    }

    internal static bool DisableAdcFDMS1digitalSettings()
    {
        return SetDeviceControl("ADC_GAIN_ON", 0) && SetDeviceControl("ADC_DCCORR", 0);
    }

    internal static bool EnableAdcFDMS1gain()
    {
        return SetDeviceControl("ADC_GAIN_ON", 1);
    }

    internal static bool DisableAdcFDMS1gain()
    {
        return SetDeviceControl("ADC_GAIN_ON", 0);
    }

    internal static bool SetAdcFDMS1gainLevel(float Level)
    {
        return SetDeviceControl("ADC_GAIN_DB", Level);
    }

    internal static bool EnableAdcFDMS1DCoffCorrection()
    {
        return SetDeviceControl("ADC_DCCORR", 1);
    }

    internal static bool DisableAdcFDMS1DCoffCorrection()
    {
        return SetDeviceControl("ADC_DCCORR", 0);
    }

    internal static bool CmdSwapIQ(byte Swap)
    {
        return SetDeviceControl("SWAP_IQ", Swap != 0 ? 1 : 0);
    }

    /// <summary>Only the transceiver model has an RF gain control.</summary>
    internal static bool GetRfGainEnabled()
    {
        return DeviceOpen && DevicePID == 0x061A;
    }

    internal static bool SetRfGain(byte Gain)
    {
        return GetRfGainEnabled() && SetDeviceControl("RF_GAIN", Gain);
    }

    /// <summary>Share of the channel bandwidth the device passes flat, in percent.</summary>
    internal static int GetSpectrumBwPercent()
    {
        return DeviceOpen ? (int)ExtIO_GetControl("BW_PERCENT") : 100;
    }

    /// <summary>Taps of the receivers' band-pass filter at the 48 kHz rate.</summary>
    internal static int GetFilterTapsNumber()
    {
        return 1024;
    }

    /// <summary>The down-converter accessory on the device: its id text, shift and swap.</summary>
    internal static bool ReadPDCV1Param(ref string Name, ref int PDC, ref bool PDCCorrn)
    {
        var id = new StringBuilder(16);
        if (!DeviceOpen || ExtIO_ReadAccessory(id, id.Capacity, out int shift, out int swap) != 0)
            return false;
        Name = id.ToString();
        PDC = shift;
        PDCCorrn = swap != 0;
        return true;
    }
}
