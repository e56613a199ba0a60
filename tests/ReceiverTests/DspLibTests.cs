using System;
using EVRIVEX_DspLibInterface;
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
    }
}
