/*
 * Calls the library's command decoder directly with hand-packed byte payloads, then checks return
 * codes and reply lengths. xUnit makes a new instance for each test, so the constructor creates
 * the demodulator afresh and requires no IPP compatibility error before any command runs. Tone is
 * shared with other tests: it reads the tail of a WAV file that is still growing and finds its
 * strongest tone with a plain DFT.
 */
using System;
using System.IO;
using EVRIVEX_DspLibInterface;
using Xunit;

namespace ReceiverTests
{
    // Drives the DSP library through its static entry, packing requests as Management does.
    public class DspLibTests
    {
        /// <summary>
        /// returnedLength starts at −1, so a command that sets no reply length leaves −1 visible.
        /// data may come back as a different array holding the reply.
        /// </summary>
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
            // Code 18 with an empty payload answers 0, with a 4-byte reply holding 0.
            Assert.Equal(0, Cmd(18, ref data, out int length));
            Assert.Equal(4, length);
            Assert.Equal(0, BitConverter.ToInt32(data, 0));
        }

        [Fact]
        public void ExtIoErrorAnswersThreeInts()
        {
            byte[] data = new byte[0];
            // Code 26 answers a non-negative code and a 12-byte reply of three zero ints.
            Assert.True(Cmd(26, ref data, out int length) >= 0);
            Assert.Equal(12, length);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { BitConverter.ToInt32(data, 0), BitConverter.ToInt32(data, 4), BitConverter.ToInt32(data, 8) });
        }

        [Fact]
        public void UnknownCodeReturnsZero()
        {
            byte[] data = { 1, 2, 3 };
            // An unknown code answers 0 and leaves the reply length at the 3 bytes sent.
            Assert.Equal(0, Cmd(200, ref data, out int length));
            Assert.Equal(3, length);
        }

        // The channel, its notch filters and their IPP states are laid out for this process's
        // pointer size; opening twice reports "already open", closing frees them.
        [Fact]
        public void ChannelOpensOnceAndCloses()
        {
            // The payload is a 4-byte channel index and then one flag byte. The second open of
            // channel 1 answers 0. The array is rebuilt before each call because the ref call may
            // have replaced it.
            byte[] open = { 1, 0, 0, 0, 1 };
            Assert.Equal(1, Cmd(114, ref open, out _));
            open = new byte[] { 1, 0, 0, 0, 1 };
            Assert.Equal(0, Cmd(114, ref open, out _));
            // Closing takes only the index and answers 1 with a 1-byte reply. After that, index 2
            // is refused with a negative code.
            byte[] close = { 1, 0, 0, 0 };
            Assert.Equal(1, Cmd(115, ref close, out int length));
            Assert.Equal(1, length);
            open = new byte[] { 2, 0, 0, 0, 1 };
            Assert.True(Cmd(114, ref open, out _) < 0);
        }

        // Frequency (Hz) and amplitude of the strongest tone in the last 50 ms of left (or right)
        // audio written so far; callers wait for the tone they expect (StartTests.Until).
        internal static (double hz, double amplitude) Tone(string wav, int right = 0)
        {
            // 2400 stereo frames of 4 bytes are 50 ms at the 48 kHz the bin spacing uses. k runs
            // from 2 to 1199, so the tone is found in 20 Hz steps from 40 Hz up.
            int n = 2400;
            byte[] b = new byte[4 * n];
            using (var f = new FileStream(wav, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // A file shorter than the header plus 9600 bytes gives (0, 0).
                if (f.Length < 44 + b.Length)
                    return (0, 0);
                // The data length is rounded down to whole frames, so the block ends on a frame
                // edge. For example, 10002 data bytes give a position of 44 + 10000 − 9600 = 444.
                f.Position = 44 + (f.Length - 44) / 4 * 4 - b.Length;
                f.Read(b, 0, b.Length);
            }
            double best = 0, hz = 0;
            for (int k = 2; k < n / 2; k++)
            {
                double re = 0, im = 0;
                for (int i = 0; i < n; i++)
                {
                    // right = 1 moves 2 bytes into each frame, to the second channel's sample.
                    double x = BitConverter.ToInt16(b, 4 * i + 2 * right), a = 2 * Math.PI * k * i / n;
                    re += x * Math.Cos(a);
                    im += x * Math.Sin(a);
                }
                if (re * re + im * im > best) { best = re * re + im * im; hz = k * 48000.0 / n; }
            }
            // For a tone of amplitude A on a bin, |X| = A·n/2, so 2|X|/n returns A in sample
            // units.
            return (hz, 2 * Math.Sqrt(best) / n);
        }

        [Fact]
        public void ReceiverIndexOutOfRangeIsRefused()
        {
            byte[] open = { 0, 0, 0, 0, 0 };
            Assert.Equal(1, Cmd(114, ref open, out _));
            // With the int at offset 4 of the 11-byte request set to 4, the command is refused
            // with −1. With all zeros it answers 1.
            byte[] rx = new byte[11];
            BitConverter.GetBytes(4).CopyTo(rx, 4);
            Assert.Equal(-1, Cmd(116, ref rx, out _));
            rx = new byte[11];
            Assert.Equal(1, Cmd(116, ref rx, out _));
        }
    }
}
