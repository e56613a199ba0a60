using System;

namespace DspLib
{
    /// <summary>
    /// Command handlers that DecodeCmdLib dispatches to and no file holds. They belong to the DSP
    /// engine (issue [DSP-RX]) and to recording and playback (issue [DSP-FILES]); until then each
    /// one says so when called.
    /// </summary>
    public partial class DemodClass
    {
        private int CmdCloseReceiver(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdGetDuoType(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdGetHwConfInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdGetHwConfNum(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdOpenReceiver(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdReadCatCmd(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdReadDuoFreq(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdSendCatCmd(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CmdSetHwConf(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int CutWaveFile(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int EepromRdHWvers(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int EepromWrHWvers(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int EnableOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ExeRdSN(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ExeWrSN(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetADCfs(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetAudioOutDevices(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetDevID(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetDisplSampleRate(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetDrmInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetPLLFreq(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetRDSInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetRecPlayStatus(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetRemoteSignalSpectrum(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetRemoteSignalSpectrumAudio(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetRemoteSignalSpectrumIF(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetSignalSpectrum(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetSignalSpectrumAudio(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetSignalSpectrumIF(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int GetWavInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetWaveTime(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetWbFmType(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int PausePlayingWav()
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int ReadAtt2Offset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadAttOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadDllDescriptor(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadGlobalOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadLP30Offset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadPreOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadSwOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int ReadUsbFwVers(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int RestartPlayingWav(byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int SeAgcParam(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SeCwParam(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetAgcOffGain(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetAudioOutVolume(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetDemodMode(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetFreqOffset(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetHwTuningFreq(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetInputGain(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetNoiseBlanker(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetTuningFreq(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetWBFMDeEmphasisConstant(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int SetWaveTime(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int StartDemodulationThread(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-RX]");
        }

        private int StartPlayingWav(byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int StartRecordingWav(byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int StopRecordingWav()
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }
    }
}
