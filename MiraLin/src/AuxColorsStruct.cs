/*
 * Holds display colors for spectrum, grid, tuning line, info text and persistence, plus threshold
 * arrays paired with color arrays for foreground and background palettes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    // Global Colors as Struct Mngt
    public struct AuxColorsStruct
    {
        public Color SpectrumColor;
        public Color GridColor;
        public Color GridLabelsColor;
        public Color TuneLineColor;
        /// <summary>
        /// Kept as a plain int alpha rather than a Color; copying this struct shares its arrays,
        /// which are references.
        /// </summary>
        public int TuneRectAlpha;
        public Color Mk1Color;
        public Color Mk2Color;
        public Color DeltaMkColor;
        public Color StatInfoColor;
        public Color PlotInfoColor;
        public Color FillerColor;

        public double[] ThrValColor;
        public Color[] ColorVector;

        public Color PersistanceColor;

        public double[] ThrValColorBg;
        public Color[] ColorVectorBg;
    }

} // SetupForm.cs
