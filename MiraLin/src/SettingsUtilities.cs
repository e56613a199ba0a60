using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Text forms of colours and vectors for the settings files. A colour is "A,R,G,B" in decimal
    /// (e.g. "255,0,128,255"); a vector is its items joined by ';'; preset vectors keep their own
    /// form, each value followed by '/' ("100/200/").
    /// </summary>
    public static class SettingsUtilities
    {
        public static string GetARGBColorString(Color color)
        {
            return string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
        }

        public static Color GetColorFromARGBString(string str)
        {
            string[] parts = str.Split(',');
            return Color.FromArgb(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]),
                                  Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]));
        }

        /// <summary>
        /// Palette thresholds are whole percentages: each value is stored rounded to an integer.
        /// </summary>
        public static string IntVectorToString(double[] vect)
        {
            string[] items = new string[vect.Length];
            for (int i = 0; i < vect.Length; i++)
                items[i] = Convert.ToInt32(vect[i]).ToString(CultureInfo.InvariantCulture);
            return string.Join(";", items);
        }

        public static double[] DoubleVectorFromString(string str)
        {
            if (str.Length == 0)
                return new double[0];
            string[] items = str.Split(';');
            double[] vect = new double[items.Length];
            for (int i = 0; i < items.Length; i++)
                vect[i] = double.Parse(items[i], CultureInfo.InvariantCulture);
            return vect;
        }

        public static string ColorVectorToString(Color[] vect)
        {
            string[] items = new string[vect.Length];
            for (int i = 0; i < vect.Length; i++)
                items[i] = GetARGBColorString(vect[i]);
            return string.Join(";", items);
        }

        public static Color[] ColorVectorFromString(string str)
        {
            if (str.Length == 0)
                return new Color[0];
            string[] items = str.Split(';');
            Color[] vect = new Color[items.Length];
            for (int i = 0; i < items.Length; i++)
                vect[i] = GetColorFromARGBString(items[i]);
            return vect;
        }

        public static string PresetVectorToString(int[] vect)
        {
            string preset_values = "";
            for (int i = 0; i < vect.Length; i++)
                preset_values = preset_values + vect[i].ToString() + "/";
            return preset_values;
        }

        /// <summary>
        /// Empty pieces are skipped, so the trailing '/' adds no entry. With chk_duplicates, two
        /// equal neighbouring values raise a warning; both are kept.
        /// </summary>
        public static int[] PresetVectorFromString(string str, bool chk_duplicates)
        {
            string[] items = str.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            int[] vect = new int[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                vect[i] = Convert.ToInt32(items[i]);
                if (chk_duplicates && i > 0 && vect[i] == vect[i - 1])
                    MessageBox.Show("Duplicates are not allowed in bw/step preset table\nPlease check the preset table in setup window.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return vect;
        }
    }
}
