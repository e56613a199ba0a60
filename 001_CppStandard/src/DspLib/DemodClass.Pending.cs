using System;

namespace DspLib
{
    /// <summary>
    /// Recording and playback handlers (issue [DSP-FILES]): until then each one says so when
    /// called.
    /// </summary>
    public partial class DemodClass
    {
        private int CutWaveFile(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetRecPlayStatus(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetWavInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int GetWaveTime(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int PausePlayingWav()
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int RestartPlayingWav(byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int SetWaveTime(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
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

        private int SetRecMaxFileSize(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }

        private int SetRecDescriptorInfo(ref byte[] Data)
        {
            throw new NotImplementedException("DSP library: [DSP-FILES]");
        }
    }
}
