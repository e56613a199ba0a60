using System;
using System.Collections.Generic;
using System.IO;

namespace MiraLin
{
    /// <summary>
    /// Time-stamped log of the recording state machine: each line gets the UTC time, is kept in
    /// the list and, when a file is given, appended to it.
    /// </summary>
    public class TimeStampLog
    {
        private readonly object sync = new object();
        private readonly string filePath;

        public List<string> TimeStampList = new List<string>();

        public TimeStampLog(string logFilePath)
        {
            filePath = logFilePath;
        }

        public void FillTimeStampList(string str)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.UtcNow, str);
            lock (sync)
            {
                TimeStampList.Add(line);
                if (!string.IsNullOrEmpty(filePath))
                {
                    try { File.AppendAllText(filePath, line + Environment.NewLine); }
                    catch (IOException) { }
                }
            }
        }
    }
}
