// Stand-in for the TMate2 USB knob's device library (TMate2OpenConnection, TMate2CloseConnection,
// TMate2ReadValue, TMate2SetLcd, TMate2SetSegment, TMate2WriteNumberOnMainDisplay,
// TMate2WriteNumberOnSmeterDisplay), which no package registry serves. Written from the main
// window's calls only. Three encoders a test turns, nine keys never pressed; the last 44-byte LCD
// frame it is sent is kept. A segment code names one bit of the first 32 bytes of the frame (byte
// code / 8, bit code % 8); the digit codes below are the ones the main window names (SEG_MAIN_*,
// SEG_SMETER_*).
using System;

namespace TMate
{
    public static class TMate2Device
    {
        public const int LCD_FRAME_LENGTH = 44;
        private const int SEGMENT_BYTES = 32;

        // Segments A..G of the nine main digits, digit 1 (units) first.
        private static readonly int[,] MainDigits =
        {
            { 145, 146, 150, 101, 151, 153, 147 },
            { 141, 148, 152, 154, 139, 155, 158 },
            { 161, 135, 163, 126, 165, 167, 142 },
            { 128, 160, 162, 83, 177, 129, 124 },
            { 120, 136, 123, 168, 134, 119, 127 },
            { 115, 169, 122, 116, 117, 118, 170 },
            { 106, 171, 172, 109, 96, 111, 112 },
            { 63, 100, 175, 102, 103, 181, 184 },
            { 185, 93, 250, 95, 187, 97, 98 },
        };

        // Segments A..G of the three S-meter digits, digit 1 (units) first.
        private static readonly int[,] SmeterDigits =
        {
            { 179, 180, 182, 183, 186, 174, 173 },
            { 190, 164, 191, 192, 166, 193, 195 },
            { 92, 156, 157, 178, 159, 200, 176 },
        };

        // Lit segments A..G (bit 0 = A) of the figures 0 to 9.
        private static readonly byte[] Figures = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };

        private static readonly object sync = new object();
        private static int enc1, enc2, enc3;
        private static byte[] lastLcd;
        private static bool isOpen;

        public static bool Plugged;

        /// <summary>Adds counts to encoder 1, 2 or 3; TMate2ReadValue hands them over once.</summary>
        public static void Turn(int encoder, int counts)
        {
            lock (sync)
            {
                if (encoder == 1) enc1 += counts;
                else if (encoder == 2) enc2 += counts;
                else if (encoder == 3) enc3 += counts;
            }
        }

        /// <summary>Whether a segment is lit in the last frame sent.</summary>
        public static bool IsSegmentLit(int segment)
        {
            byte[] lcd;
            lock (sync) lcd = lastLcd;
            return lcd != null && segment >= 0 && segment < SEGMENT_BYTES * 8 && (lcd[segment / 8] & (1 << (segment % 8))) != 0;
        }

        /// <summary>0 when the knob is present and now open, -1 otherwise.</summary>
        public static int TMate2OpenConnection()
        {
            if (!Plugged) return -1;
            isOpen = true;
            return 0;
        }

        public static int TMate2CloseConnection()
        {
            isOpen = false;
            return 0;
        }

        public static int TMate2ReadValue(ref int encoder1, ref int encoder2, ref int encoder3, ref int keys)
        {
            if (!isOpen) return -1;
            lock (sync)
            {
                encoder1 = enc1;
                encoder2 = enc2;
                encoder3 = enc3;
                enc1 = enc2 = enc3 = 0;
            }
            keys = 0x1FF; // no key pressed (a pressed key reads 0)
            return 0;
        }

        /// <summary>Sends a whole frame to the display.</summary>
        public static int TMate2SetLcd(byte[] lcd)
        {
            if (lcd == null || lcd.Length < LCD_FRAME_LENGTH) return -1;
            if (!isOpen) return -1;
            byte[] frame = new byte[LCD_FRAME_LENGTH];
            Array.Copy(lcd, frame, LCD_FRAME_LENGTH);
            lock (sync) lastLcd = frame;
            return 0;
        }

        /// <summary>Lights (status 1) or darkens (status 0) one segment in a frame being built.</summary>
        public static int TMate2SetSegment(byte[] lcd, int segment, byte status)
        {
            if (lcd == null || segment < 0 || segment >= SEGMENT_BYTES * 8 || segment / 8 >= lcd.Length) return -1;
            byte mask = (byte)(1 << (segment % 8));
            if (status != 0) lcd[segment / 8] |= mask;
            else lcd[segment / 8] &= (byte)~mask;
            return 0;
        }

        /// <summary>Writes a number right-aligned on the nine main digits, without leading zeros;
        /// a negative number gets a minus (segment G) on the digit left of it.</summary>
        public static int TMate2WriteNumberOnMainDisplay(byte[] lcd, int value)
        {
            return WriteNumber(lcd, value, MainDigits);
        }

        /// <summary>Writes a number right-aligned on the three S-meter digits.</summary>
        public static int TMate2WriteNumberOnSmeterDisplay(byte[] lcd, int value)
        {
            return WriteNumber(lcd, value, SmeterDigits);
        }

        private static int WriteNumber(byte[] lcd, int value, int[,] digits)
        {
            if (lcd == null || lcd.Length < SEGMENT_BYTES) return -1;
            int count = digits.GetLength(0);
            long rest = Math.Abs((long)value);
            int pos = 0;
            do
            {
                if (pos >= count) return -1;
                byte figure = Figures[rest % 10];
                for (int s = 0; s < 7; s++)
                    TMate2SetSegment(lcd, digits[pos, s], (byte)((figure >> s) & 1));
                rest /= 10;
                pos++;
            } while (rest > 0);
            if (value < 0 && pos < count)
                TMate2SetSegment(lcd, digits[pos, 6], 1);
            return 0;
        }
    }
}
