/*
 * Plays a generated IQ recording and a file that is not WAV through the DSP library's play and
 * record commands. WriteIq writes a stereo 16-bit file holding one complex carrier, and Name packs
 * its path the way CmdStartPlayRec takes it. StartOffline first creates the demodulator, opens
 * channel 0 and receiver 0, and starts the hardware. The carrier test then polls the remote
 * spectrum until its peak point lands on the carrier.
 */
using System;
using System.IO;
using EVRIVEX_DspLibInterface;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // Recording and playback in the DSP library, through Management as the main window calls it.
    public class DspFileTests
    {
        /// <summary>
        /// The payload is a 4-byte length in the process's byte order, followed by the serialized
        /// string. For example, a 30-byte serialized path gives a 34-byte array.
        /// </summary>
        static byte[] Name(string file)
        {
            byte[] s = StringSerializer.SerializeString(file), data = new byte[4 + s.Length];
            BitConverter.GetBytes(s.Length).CopyTo(data, 0);
            s.CopyTo(data, 4);
            return data;
        }

        // 3 s of 16-bit IQ at 192 kHz: a carrier 25.05 kHz above the LO.
        static string WriteIq()
        {
            string file = Path.GetTempFileName();
            int rate = 192000, n = 3 * rate;
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // This is a 44-byte PCM header. The RIFF size counts the 36 header bytes after it
                // plus the data; 2 channels of 16 bits make 4 bytes per frame, so the byte rate is
                // 4 × 192000.
                w.Write("RIFF".ToCharArray()); w.Write(36 + 4 * n); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(rate); w.Write(4 * rate); w.Write((short)4); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(4 * n);
                for (int i = 0; i < n; i++)
                {
                    w.Write((short)(3000 * Math.Cos(2 * Math.PI * 25050.0 * i / rate)));
                    w.Write((short)(3000 * Math.Sin(2 * Math.PI * 25050.0 * i / rate)));
                }
            }
            return file;
        }

        /// <summary>
        /// Each step here must succeed in this order before playback. The hardware start must
        /// answer 0.
        /// </summary>
        static void StartOffline(string audio)
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", audio);
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            Management.CmdOpenChannel(0, true);
            Management.CmdOpenReceiver(0, 0, false, 0, 0);
            Assert.Equal(0, Management.CmdStartHw(new StartHwStruct { SoundCardEnabled = true, DemoMode = true, PlotDataLength = 2 }));
        }

        [Fact]
        public void OfflineFileShowsItsCarrier()
        {
            StartOffline(Path.GetTempFileName());
            Assert.Equal(0, Management.CmdStartPlayRec(Name(WriteIq())));
            int peak = 0;
            // The failure message is built only after Until returns, so it shows the last peak the
            // poll found.
            Assert.True(StartTests.Until(5, () =>
            {
                // 1920 points over −96 to +96 kHz give 100 Hz each, so point m sits at −96000 +
                // 100·m Hz. The 16-bit values start after a 2-byte head.
                Assert.Equal(0, Management.CmdGetRemoteSpectrum(0, -96000, 96000, 1920, out byte[] trace));
                peak = 0;
                // The search keeps the first point with the smallest value. Point 1210 is −96000 +
                // 121000 = 25000 Hz, the 100 Hz point just below the 25.05 kHz carrier.
                for (int m = 0; m < 1920; m++)
                    if (BitConverter.ToUInt16(trace, 2 + 2 * m) < BitConverter.ToUInt16(trace, 2 + 2 * peak))
                        peak = m;
                return peak == 1210; // +25.05 kHz at 100 Hz per point
            }), "peak at " + peak);
            Management.CmdStopRec(out _);
            Management.StopHW(0);
        }

        [Fact]
        public void FileThatIsNoWavCannotBePlayed()
        {
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "not a wave file");
            // With no hardware started, a text file is refused with −1.
            Assert.Equal(-1, Management.CmdStartPlayRec(Name(text)));
            bool stop = false;
            byte status = 0;
            Assert.Equal(0, Management.CmdGetRecPlayStatus(ref stop, ref status, out byte[] data));
            // The status reply then carries −1, read as a signed byte at offset 4.
            Assert.Equal(-1, (sbyte)data[4]);
        }
    }
}
