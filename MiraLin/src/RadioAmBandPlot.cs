/*
 * Describes one frequency band by its start frequency, stop frequency and drawing color, all set
 * by the constructor.
 */
using System.Drawing;

namespace MiraLin
{
    public class RadioAmBandPlot
    {
        public long StartFreq = 0;
        public long StopFreq = 0;
        public Color DisplayColor = Color.OrangeRed;

        public RadioAmBandPlot(long Start, long Stop, Color DisplColor)
        {
            StartFreq = Start;
            StopFreq = Stop;
            DisplayColor = DisplColor;
        }
 
    }
}
