using System;
using System.Data;
using System.IO;
using System.Net;

namespace MiraLin
{
    public partial class DRMStationsForm
    {
        /// <summary>
        /// The schedule offered when no URL or file of one's own is chosen (DrmSchedules.DefaultUrl).
        /// </summary>
        public const string DefaultScheduleUrl = "http://www.baseportal.com/cgi-bin/baseportal.pl?htx=/drmdx/scheduleini2";

        /// <summary>
        /// Loads the DRM schedule the settings choose (DrmSourceChoice: the default URL, a URL of
        /// one's own or an INI file) into the table the window shows. Column 2 is the frequency in
        /// kHz, which a click on a row tunes to.
        /// </summary>
        public static DataTable LoadSchedule(int sourceChoice, string customUrl, string iniFile)
        {
            string text;
            switch ((DrmSchedules)sourceChoice)
            {
                case DrmSchedules.IniFile:
                    text = File.ReadAllText(iniFile);
                    break;
                case DrmSchedules.CustomUrl:
                    using (WebClient client = new WebClient())
                        text = client.DownloadString(customUrl);
                    break;
                default:
                    using (WebClient client = new WebClient())
                        text = client.DownloadString(DefaultScheduleUrl);
                    break;
            }
            return ParseSchedule(text);
        }

        /// <summary>
        /// The schedule INI holds one section per transmission with the keys StartHour, StartMin,
        /// StopHour, StopMin, Days, Frequency (kHz), Target, Power (kW), Program, Language, Site and
        /// Country; a section without a frequency is skipped.
        /// </summary>
        public static DataTable ParseSchedule(string iniText)
        {
            DataTable table = new DataTable("DrmSchedule");
            table.Columns.Add("Start (UTC)");
            table.Columns.Add("Stop (UTC)");
            table.Columns.Add("Frequency (kHz)");
            table.Columns.Add("Station");
            table.Columns.Add("Target");
            table.Columns.Add("Language");
            table.Columns.Add("Power (kW)");
            table.Columns.Add("Site");
            table.Columns.Add("Country");
            table.Columns.Add("Days");

            System.Collections.Generic.Dictionary<string, string> entry = null;
            foreach (string rawLine in (iniText + "\n[").Split('\n'))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("["))
                {
                    if (entry != null && entry.ContainsKey("frequency"))
                    {
                        Func<string, string> v = key => entry.ContainsKey(key) ? entry[key] : "";
                        table.Rows.Add(Time(v("starthour"), v("startmin")), Time(v("stophour"), v("stopmin")), v("frequency"),
                                       v("program"), v("target"), v("language"), v("power"), v("site"), v("country"), v("days"));
                    }
                    entry = new System.Collections.Generic.Dictionary<string, string>();
                }
                else if (entry != null && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    entry[line.Substring(0, eq).Trim().ToLowerInvariant()] = line.Substring(eq + 1).Trim();
                }
            }
            return table;
        }

        private static string Time(string hour, string minute)
        {
            int h, m;
            if (!int.TryParse(hour, out h))
                return "";
            int.TryParse(minute, out m);
            return String.Format("{0:00}:{1:00}", h, m);
        }
    }
}
