/*
 * Writes readings, each a frequency, a float value and a timestamp, as semicolon-separated lines
 * appended to a file the user picks. AddLog passes at most one reading per refresh interval
 * through GenerateLogStr to AddLogToFile. Until SelectLogfile succeeds, AddLog still resets the
 * interval timer but writes nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MiraLin
{
    public class MkLoggerClass
    {
        private bool logFileSelected = false;
        private String logFilePath = null;
        /// <summary>
        /// Set at construction, so the first reading is written only after the interval has passed
        /// since then.
        /// </summary>
        private DateTime timeOfLastLog = DateTime.Now;
        private int logRefreshtimeSecs = 5;

        public MkLoggerClass(int LogMkRefreshTimeSecs)
        {
            logRefreshtimeSecs = LogMkRefreshTimeSecs;

        }
        public bool SelectLogfile()
        {
            SaveFileDialog dlgOpen = new SaveFileDialog();
            dlgOpen.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            dlgOpen.FilterIndex = 1;
            dlgOpen.RestoreDirectory = true;
            dlgOpen.Title = "Log file";
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                logFilePath = dlgOpen.FileName;
                logFileSelected = true;
            }
            else
            {
                // Cancelling the dialog clears any earlier choice, which stops logging.
                logFilePath = null;
                logFileSelected = false;
            }

            return logFileSelected;
        }

        public void AddLog(DateTime LogTime,Int64 MkFreq, float MkVal)
        {
            TimeSpan TSdiff = DateTime.Now.Subtract(timeOfLastLog);
            String LogStr;
            // Strictly greater: with 5 seconds, a reading exactly 5.0 seconds after the last is
            // dropped.
            if (TSdiff.TotalSeconds>logRefreshtimeSecs)
            {
                timeOfLastLog = DateTime.Now;
                LogStr=GenerateLogStr(LogTime, MkFreq, MkVal);
                AddLogToFile(LogStr);
            }
        }

        public string GenerateLogStr(DateTime LogTime, Int64 MkFreq, float MkVal)
        {
            String LogStr="";
            String Freq = String.Format("{0};", MkFreq.ToString());
            String Date = String.Format("{0} {1} {2};", LogTime.Year.ToString("####"), LogTime.Month.ToString("00"), LogTime.Day.ToString("00"));
            // The hour is not padded but minutes and seconds are, giving for example 9:05:03.
            String Time = String.Format("{0}:{1}:{2};", LogTime.Hour.ToString(), LogTime.Minute.ToString("00"), LogTime.Second.ToString("00"));
            // Rounds to one decimal, so 12.345 becomes 12.3.
            String MkStr = String.Format("{0};", MkVal.ToString("##0.0"));
            LogStr = Freq + Date + Time + MkStr;
   
            return LogStr;
        }



        private void AddLogToFile(String str)
        {
            if (logFileSelected)
            {
                // AppendText creates the file if it is absent, and the file is closed again after
                // each line.
                using (StreamWriter sw = File.AppendText(logFilePath))
                {
                    sw.WriteLine(str);
                }
            }
        }

    }
}
