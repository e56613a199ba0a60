using System;
using System.IO;
using System.Threading;
using EVRIVEX_DspLibInterface;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // Recording and playback in the DSP library, through Management as the main window calls it.
    public class DspFileTests
    {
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

        static VRX StartOffline(string audio)
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", audio);
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            Management.CmdOpenChannel(0, true);
            Management.CmdOpenReceiver(0, 0, false, 0, 0);
            Assert.Equal(0, Management.CmdStartHw(new StartHwStruct { SoundCardEnabled = true, DemoMode = true, PlotDataLength = 2 }));
            return new Flux(0).VRXVector[0];
        }

        [Fact]
        public void OfflineFileShowsItsCarrierAndSeeks()
        {
            StartOffline(Path.GetTempFileName());
            Assert.Equal(0, Management.CmdStartPlayRec(Name(WriteIq())));
            Thread.Sleep(600);
            Assert.Equal(0, Management.CmdGetRemoteSpectrum(0, -96000, 96000, 1920, out byte[] trace));
            int peak = 0;
            for (int m = 0; m < 1920; m++)
                if (BitConverter.ToUInt16(trace, 2 + 2 * m) < BitConverter.ToUInt16(trace, 2 + 2 * peak))
                    peak = m;
            Assert.Equal(1210, peak); // +25.05 kHz at 100 Hz per point
            Management.CmdPausePlayRec(new byte[0]);
            Management.CmdSetPlayPos(3000, 50);
            int ms = 0;
            Management.CmdGetPlayPos(ref ms);
            Assert.Equal(1500, ms);
            bool stop = false;
            byte status = 0;
            Management.CmdGetRecPlayStatus(ref stop, ref status, out _);
            Assert.Equal(3, status);
            Management.CmdStopRec(out _);
            Management.StopHW(0);
        }

        [Fact]
        public void CutKeepsThePartBetweenTheMarks()
        {
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            string cut = Path.GetTempFileName();
            Management.CmdCutFile(WriteIq(), cut, new DateTime(2024, 5, 1, 12, 0, 0), 3000, 25, 75);
            byte[] info = Name(cut);
            Assert.True(Management.CmdGetWaveInfo(ref info));
            Assert.Equal(1500u, BitConverter.ToUInt32(info, 5));
            Assert.Equal(750, BitConverter.ToUInt16(info, 9 + 14)); // starts at mark A: 12:00:00.750
        }

        [Fact]
        public void FileThatIsNoWavCannotBePlayed()
        {
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "not a wave file");
            Assert.Equal(-1, Management.CmdStartPlayRec(Name(text)));
            bool stop = false;
            byte status = 0;
            Assert.Equal(0, Management.CmdGetRecPlayStatus(ref stop, ref status, out byte[] data));
            Assert.Equal(-1, (sbyte)data[4]);
        }

        // 2 s of IQ from the stand-in radio with its AM station 10 kHz below the LO, then the file
        // played offline in AM: the audio holds the station's 1 kHz tone.
        [Fact]
        public void RecordedAmStationPlaysBackItsTone()
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", null);
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0x1721, 0x061A, "STANDIN1", false, false);
            Management.CmdOpenChannel(0, false);
            Management.CmdStartHw(new StartHwStruct { PlotDataLength = 2 });
            var flux = new Flux(0) { HW_LoFreq = 7110000 };
            Management.SetHwTuningFreq(flux, flux.VRXVector[0], new PanAdapterProperties(), new DwConvProperties(), new TransvProperties(), new AorRS232(), false, false, new S3DcmProperties());
            byte[] size = { 100, 0, 0, 0, 1, 0, 0, 0 }, header = new byte[23];
            Assert.Equal(0, Management.SetFileRecordingMaxSize(size));
            BitConverter.GetBytes(7110000).CopyTo(header, 0);
            BitConverter.GetBytes(-10000).CopyTo(header, 12);
            Assert.Equal(0, Management.SetFileRecordingHeader(header));
            string rec = Path.GetTempFileName();
            byte[] name = Name(rec), start = new byte[5 + name.Length];
            name.CopyTo(start, 5);
            Assert.Equal(0, Management.StartRecording(start));
            Thread.Sleep(1500);
            Management.CmdStopRec(out _);
            Management.StopHW(0);

            string audio = Path.GetTempFileName();
            VRX rx = StartOffline(audio);
            Assert.Equal(0, Management.CmdStartPlayRec(Name(rec)));
            rx.HW_DemodType = 5;
            Management.SetDemodMode(rx);
            rx.HW_DeltaFreq = -10000;
            Management.SetTuningFreq(rx);
            Thread.Sleep(1500);
            byte[] info = new byte[0];
            Management.CmdGetWaveInfo(ref info);
            Assert.Equal(-10000, BitConverter.ToInt32(info, 9 + 168));
            Assert.Equal(1000, DspLibTests.Tone(audio).hz, 0);
            Management.CmdStopRec(out _);
            Management.StopHW(0);
        }
    }
}
