using System;

/// <summary>
/// Engine and device members that the present code calls and no file holds. They belong to the
/// DSP engine and the stand-in radio (issue [DSP-RX]); until then each one says so when called.
/// </summary>
internal unsafe partial class Module1
{
    internal static void ReceiverCoreProcess_CplxInput(Receiver* InputData, Ipp32fc* CplxInput, int* AudioDataChunkIdx)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static Receiver* Init_Receiver(Receiver* InputData, float SampleRate, bool DrmPermitted, bool RxOfflineMode, byte RxPlayDataType)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void wi(Receiver* t, Ipp32fc* FftBuffer, Ipp32fc* FreqDomainFilter, Ipp32fc* OutputDataSamples)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void vi(Receiver* InputData, int SsbBandwidthSet)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void ul(Receiver* InputData, int Mode)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int xy(Receiver* t, uint Block)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void xz(Receiver* t)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yf(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yg(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yh(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yi(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yj(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yk(Receiver* InputData)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void yr(Receiver* InputData, DrmInfoState* DrmInfo)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void UpdateLoudnessAGC(Receiver* t, float* AudioDataSamples)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void PostProcessAudio(Receiver* t, float* AudioDataSamples)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void DemodulateCw(Receiver* t, Ipp32fc* ModulatedBuffer, float* DemodulatedBuffer)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static void OutputIqSamples(Receiver* t, Ipp32fc* InputCplxBaseBandData, Ipp32fc* OutputStereoAudio)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int OpenOutputSoundcard_Aux(int IdxChannel, int IdxVirtualRx, int AudioDevId, float SampleRate, float AcquisitionTime, int BitsPerSample, float AudioFull)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int CloseOutputSoundcard_Aux(int IdxChannel, int IdxVirtualRx)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool ReadPDCV1Param(ref string Name, ref int PDC, ref bool PDCCorrn)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int GetSpectrumBwPercent()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int GetFilterTapsNumber()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static int IsXilinxI2S()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableXilinxDAC(bool On)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableLP30MHZ(bool On)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableAtt(bool On)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableAtt2(bool On)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool WriteOffset(int Idx, float Value)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool SetOffset(int Idx, float Value)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool SetExtIO(byte Value)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool WriteDefaultADCconfiguration()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool DisableAdcFDMS1digitalSettings()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableAdcFDMS1gain()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool DisableAdcFDMS1gain()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool SetAdcFDMS1gainLevel(float Level)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool EnableAdcFDMS1DCoffCorrection()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool DisableAdcFDMS1DCoffCorrection()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool CmdSwapIQ(byte Swap)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool GetRfGainEnabled()
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }

    internal static bool SetRfGain(byte Gain)
    {
        throw new NotImplementedException("DSP engine: [DSP-RX]");
    }
}
