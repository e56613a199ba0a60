using System;
using System.IO;
using System.Threading;
using EVRIVEX_DspLibInterface;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    // Drives the DSP library through its static entry, packing requests as Management does.
    public class DspLibTests
    {
        static int Cmd(int code, ref byte[] data, out int returnedLength)
        {
            returnedLength = -1;
            return EVRIVEX_DspLibInterfaceClass.DecodeCmdLib(code, ref data, ref returnedLength);
        }

        public DspLibTests()
        {
            var demod = EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0, 0, "", true, false);
            Assert.Equal(0, demod.IppCompatibilityError);
        }

        [Fact]
        public void DllStatusAnswersZero()
        {
            byte[] data = new byte[0];
            Assert.Equal(0, Cmd(18, ref data, out int length));
            Assert.Equal(4, length);
            Assert.Equal(0, BitConverter.ToInt32(data, 0));
        }

        [Fact]
        public void ExtIoErrorAnswersThreeInts()
        {
            byte[] data = new byte[0];
            Assert.True(Cmd(26, ref data, out int length) >= 0);
            Assert.Equal(12, length);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { BitConverter.ToInt32(data, 0), BitConverter.ToInt32(data, 4), BitConverter.ToInt32(data, 8) });
        }

        [Fact]
        public void UnknownCodeReturnsZero()
        {
            byte[] data = { 1, 2, 3 };
            Assert.Equal(0, Cmd(200, ref data, out int length));
            Assert.Equal(3, length);
        }

        // The channel, its notch filters and their IPP states are laid out for this process's
        // pointer size; opening twice reports "already open", closing frees them.
        [Fact]
        public void ChannelOpensOnceAndCloses()
        {
            byte[] open = { 1, 0, 0, 0, 1 };
            Assert.Equal(1, Cmd(114, ref open, out _));
            open = new byte[] { 1, 0, 0, 0, 1 };
            Assert.Equal(0, Cmd(114, ref open, out _));
            byte[] close = { 1, 0, 0, 0 };
            Assert.Equal(1, Cmd(115, ref close, out int length));
            Assert.Equal(1, length);
            open = new byte[] { 2, 0, 0, 0, 1 };
            Assert.True(Cmd(114, ref open, out _) < 0);
        }

        // The stand-in radio as the main window drives it through Management: channel 0, receiver
        // 0, started with 2-byte spectrum points, LO 7.11 MHz; audio goes to a WAV file.
        static VRX StartRadio(string wav, long lo = 7110000)
        {
            Environment.SetEnvironmentVariable("WINMM_WAVE_OUT", wav);
            EVRIVEX_DspLibInterfaceClass.CreateDemodulator(0x1721, 0x061A, "STANDIN1", false, false);
            Management.CmdOpenChannel(0, false);
            Management.CmdOpenReceiver(0, 0, false, 0, 0);
            Assert.Equal(0, Management.CmdStartHw(new StartHwStruct { SoundCardEnabled = true, PlotDataLength = 2 }));
            var flux = new Flux(0) { HW_LoFreq = lo };
            Management.SetHwTuningFreq(flux, flux.VRXVector[0], new PanAdapterProperties(), new DwConvProperties(), new TransvProperties(), new AorRS232(), false, false, new S3DcmProperties());
            return flux.VRXVector[0];
        }

        static void Tune(VRX rx, int mode, int delta)
        {
            rx.HW_DemodType = mode;
            Management.SetDemodMode(rx);
            rx.HW_DeltaFreq = delta;
            Management.SetTuningFreq(rx);
        }

        // Frequency (Hz) and amplitude of the strongest tone in the last 50 ms of left (or right) audio.
        internal static (double hz, double amplitude) Tone(string wav, int right = 0)
        {
            Thread.Sleep(700);
            byte[] b = File.ReadAllBytes(wav);
            int n = 2400, end = (b.Length - 44) / 4;
            double best = 0, hz = 0;
            for (int k = 2; k < n / 2; k++)
            {
                double re = 0, im = 0;
                for (int i = 0; i < n; i++)
                {
                    double x = BitConverter.ToInt16(b, 44 + 4 * (end - n + i) + 2 * right), a = 2 * Math.PI * k * i / n;
                    re += x * Math.Cos(a);
                    im += x * Math.Sin(a);
                }
                if (re * re + im * im > best) { best = re * re + im * im; hz = k * 48000.0 / n; }
            }
            return (hz, 2 * Math.Sqrt(best) / n);
        }

        [Fact]
        public void AmCarrierPeaksInSpectrumAndGivesItsTone()
        {
            string wav = Path.GetTempFileName();
            VRX rx = StartRadio(wav);
            Tune(rx, 5, 7100000 - 7110000);
            var (hz, _) = Tone(wav);
            Assert.Equal(1000, hz, 0);
            Assert.Equal(0, Management.CmdGetRemoteSpectrum(0, -96000, 96000, 1920, out byte[] trace));
            int peak = 0;
            for (int m = 0; m < 1920; m++)
                if (BitConverter.ToUInt16(trace, 2 + 2 * m) < BitConverter.ToUInt16(trace, 2 + 2 * peak))
                    peak = m;
            Assert.Equal(860, peak); // -10 kHz: (96000 - 10000) / 100 Hz per point
            Management.StopHW(0);
            long length = new FileInfo(wav).Length;
            Thread.Sleep(300);
            Assert.Equal(length, new FileInfo(wav).Length);
        }

        // 1 kHz above the plain carrier in LSB: a 1 kHz tone; a 300 Hz filter (100-400 Hz) takes it
        // away. With the AGC the 20 dB attenuator hardly changes the level; without it, by ~10x.
        [Fact]
        public void LsbToneFollowsFilterAndAgc()
        {
            string wav = Path.GetTempFileName();
            VRX rx = StartRadio(wav);
            Management.SetAgcParam(0, 0, new AgcParemters { HW_AgcFastAttack = 1, HW_AgcFastDecay = 50, HW_AgcMedAttack = 1, HW_AgcMedDecay = 50, HW_AgcSlowAttack = 1, HW_AgcSlowDecay = 50 });
            Tune(rx, 4, 7131000 - 7110000);
            var (hz, agc) = Tone(wav);
            Assert.Equal(1000, hz, 0);
            Management.SetAtt20DB(true);
            Assert.InRange(Tone(wav).amplitude / agc, 0.7, 1.4);
            rx.HW_AgcType = 3;
            Management.SetAGC(rx);
            Management.SetManGainValue(0, 0, 50, 0, 100);
            double attenuated = Tone(wav).amplitude;
            Management.SetAtt20DB(false);
            double full = Tone(wav).amplitude;
            Assert.InRange(full / attenuated, 7, 14);
            rx.HW_FilterBW = 300;
            Management.SetFilterBW(rx);
            Assert.True(Tone(wav).amplitude < full / 10);
            Management.StopHW(0);
        }

        // The stand-in's FM station at 100 MHz in WB FM: its pilot gives stereo, RDS its name.
        [Fact]
        public void WbFmStationDecodesStereoAndRds()
        {
            VRX rx = StartRadio(Path.GetTempFileName(), 100000000);
            Management.SetRdsActive(0, 0, true);
            Tune(rx, 8, 0);
            rx.HW_FilterBW = 192000;
            Management.SetFilterBW(rx);
            Thread.Sleep(2500);
            bool stereo = false;
            Management.GetFMStereo(0, 0, ref stereo);
            Assert.True(stereo);
            byte[] data = null;
            Management.GetRdsInfo(rx, ref data);
            Assert.Equal("STANDIN ", rx.RdsInfoStr.PS);
            Assert.Equal("PI Code: 5354", rx.RdsInfoStr.PICode);
            Management.StopHW(0);
        }

        [Fact]
        public void ReceiverIndexOutOfRangeIsRefused()
        {
            byte[] open = { 0, 0, 0, 0, 0 };
            Assert.Equal(1, Cmd(114, ref open, out _));
            byte[] rx = new byte[11];
            BitConverter.GetBytes(4).CopyTo(rx, 4);
            Assert.Equal(-1, Cmd(116, ref rx, out _));
            rx = new byte[11];
            Assert.Equal(1, Cmd(116, ref rx, out _));
        }
    }
}
