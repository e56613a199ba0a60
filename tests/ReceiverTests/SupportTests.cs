/*
 * Checks settings persistence and string helpers by round-tripping values: an XML settings file is
 * written then reread, colour and vector strings are encoded then decoded, and mode names are
 * mapped to ids by sample rate.
 */
using System;
using System.Drawing;
using System.IO;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    public class SupportTests
    {
        [Fact]
        public void SettingsFileKeepsWrittenKeysAndRejectsMissingOnes()
        {
            // A fresh GUID folder keeps runs apart, and it is removed recursively at the end.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Setup.xml");
            var writer = new Xmlconfig(path, true);
            writer.Settings["LocationXF0"].intValue = -12;
            writer.Settings["numInputGainF0R0"].floatValue = 1.25f;
            writer.Settings["PanAdapterName"].Value = "FT991 PAN";
            writer.Save(path);

            var reader = new Xmlconfig(path, false);
            Assert.Equal(-12, reader.Settings["LocationXF0"].intValue);
            Assert.Equal(1.25f, reader.Settings["numInputGainF0R0"].floatValue);
            Assert.Equal("FT991 PAN", reader.Settings["PanAdapterName"].Value);
            // Assert.Throws matches the exact type, so a derived exception from a missing key
            // would fail here.
            var ex = Assert.Throws<Exception>(() => reader.Settings["ShowInitForm"].intValue);
            Assert.Equal("Node not found", ex.Message);
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Fact]
        public void ColourAndVectorStringsRoundTrip()
        {
            Color c = Color.FromArgb(128, 10, 200, 255);
            Assert.Equal(c.ToArgb(), SettingsUtilities.GetColorFromARGBString(SettingsUtilities.GetARGBColorString(c)).ToArgb());

            Color[] palette = { Color.Black, Color.FromArgb(40, 1, 2, 3) };
            Color[] back = SettingsUtilities.ColorVectorFromString(SettingsUtilities.ColorVectorToString(palette));
            Assert.Equal(new[] { palette[0].ToArgb(), palette[1].ToArgb() }, new[] { back[0].ToArgb(), back[1].ToArgb() });

            double[] thr = { 0, 20, 60, 100 };
            // The thresholds are whole numbers, so writing them through the integer formatter
            // still reads back equal.
            Assert.Equal(thr, SettingsUtilities.DoubleVectorFromString(SettingsUtilities.IntVectorToString(thr)));
        }

        [Fact]
        public void WideFmNameMapsToWbFmPlusAbove192kHz()
        {
            // The same name gives 8 at 192000 and 12 at 384000, and 12 maps back to the name;
            // unknown names give -1.
            Assert.Equal(8, Management.GetModeIdFromName("WB FM", 192000));
            Assert.Equal(12, Management.GetModeIdFromName("WB FM", 384000));
            Assert.Equal("WB FM", Management.GetNameFromModeId(12));
            Assert.Equal(-1, Management.GetModeIdFromName("XX", 192000));
        }
    }
}
