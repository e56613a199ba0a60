/*
 * Reads and writes an amateur-radio logbook in ADIF text form, where each field is written as
 * <NAME:length>value and each record ends with <EOR>. The constructor stores the program identity
 * and the logbook path, then validates that path at once, falling back to a default file under the
 * user's Personal folder and creating an empty logbook there when needed. Reading works on the
 * whole file text: FindEndOfHeader drops the header, FindRecord peels off one record at a time,
 * and FindTag pulls each field out by its declared length into an AdifLogClass. Writing either
 * appends one record (AddLog) or rewrites the header plus every record (SaveLogbookOnFile), with
 * the same field layout in both. Helper methods turn frequency, date and time into ADIF-style
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;

namespace MiraLin
{
    public class ADIFManager
    {
        private string adifVersion = "";
        private string programId = "";
        private string programVersion = "";
        /// <summary>
        /// Current logbook location; CheckAdifLogFile may replace it with the default path, so
        /// after construction it can differ from the argument passed in.
        /// </summary>
        private string logbookFilePath = "";

        public ADIFManager(string AdifVersion, string ProgramId, string ProgramVersion, string LogbookFilePath)
        {
            adifVersion = AdifVersion;
            programId = ProgramId;
            programVersion = ProgramVersion;
            logbookFilePath = LogbookFilePath;
            // Runs last so the program fields are already set when CheckAdifLogFile creates a new
            // file, whose header is written from them.
            CheckAdifLogFile(LogbookFilePath);
        }

        /// <summary>
        /// Parses with the en-US culture so a dot is the decimal separator whatever the thread
        /// culture is, then restores the previous culture; unparseable or null text yields 0, while
        /// "14.074" gives 14.074.
        /// </summary>
        public double DecodeFreq(string StrFreq)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
            double freqHz = 0;
            double.TryParse(StrFreq, out freqHz);

            Thread.CurrentThread.CurrentCulture = ci;
            return freqHz;
        }
        // formatta la frequenza
        public string FormatFreq(long FreqInt)
        {
            string retStr = "";

            // Splits a value in millionths into whole and fractional parts: 14074000 gives 14 and
            // 74000, printed as "14.074000"; 7000000 has no fraction and prints as "7".
            long intPart = FreqInt / 1000000;
            long decimalPart = FreqInt % 1000000;

            if (decimalPart == 0)
            {
                retStr = intPart.ToString();
            }
            else
            {
                retStr = string.Format("{0}.{1}", intPart.ToString("##0"), decimalPart.ToString("000000"));
            }

            return retStr;
        }

        /// <summary>
        /// Produces the eight-digit year, month, day form with zero padding and no separators.
        /// </summary>
        public string FormatDate(DateTime LogDate)
        {
            return string.Format("{0}{1}{2}", LogDate.Year.ToString("0000"), LogDate.Month.ToString("00"), LogDate.Day.ToString("00"));
        }

        /// <summary>
        /// Produces six digits, the 24-hour hour then minute and second, zero-padded with no
        /// separators.
        /// </summary>
        public string FormatTime(DateTime LogDate)
        {
            return string.Format("{0}{1}{2}", LogDate.Hour.ToString("00"), LogDate.Minute.ToString("00"), LogDate.Second.ToString("00"));
        }

        /// <summary>
        /// Leaves a usable path in logbookFilePath: a missing file switches to the default path and
        /// creates it there if absent, and an existing file is kept only when it contains
        /// &lt;EOH&gt;.
        /// </summary>
        public void CheckAdifLogFile(string LogbookFilePath)
        {
            if (!File.Exists(LogbookFilePath))
            {
                logbookFilePath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AdifLog.adi", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                if (!File.Exists(logbookFilePath))
                {
                    CreateNewLogbookFile(logbookFilePath);
                    return;
                }
            }
            else
            {
                // Reads through the field rather than the parameter; when called from the
                // constructor both hold the same path.
                string logText = File.ReadAllText(logbookFilePath);
                // A file with no <EOH> is treated as unusable. The default path is then used, a fresh
                // logbook is created there only if none exists, and the given file is left as it is.
                if (!FindEndOfHeader(ref logText))
                {
                    logbookFilePath = string.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2AdifLog.adi", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    if (!File.Exists(logbookFilePath))
                    {
                        CreateNewLogbookFile(logbookFilePath);
                    }
                }
            }
        }

        public void CreateNewLogbookFile(string AdifFilePath)
        {
            // Opens with append set to false, so any existing file at the path is overwritten.
            using (TextWriter writer = new StreamWriter(AdifFilePath, false))
            {
                // Takes the text from the last backslash on, keeping the backslash itself; the
                // path must contain one, since LastIndexOf otherwise returns -1 and Substring
                // throws.
                string fileName = AdifFilePath.Substring(AdifFilePath.LastIndexOf('\\'));
                // The first line does not start with '<', which ADIF uses to mark that the file
                // has a header before <EOH>.
                writer.WriteLine(string.Format("File: {0}", fileName));
                writer.WriteLine(string.Format("<PROGRAMID:{0}>{1}", programId.Length, programId));
                writer.WriteLine(string.Format("<PROGRAMVERSION:{0}>{1}", programVersion.Length, programVersion));
                writer.WriteLine("<EOH>");
            }
        }

        /// <summary>
        /// Appends a single record to the end of the file, creating it if absent; each length is
        /// the string's character count, and the record ends with &lt;EOR&gt; and a newline. The
        /// field order matches SaveLogbookOnFile, while ReadLogbookFile finds fields by name, so
        /// order does not matter when reading.
        /// </summary>
        public void AddLog(string AdifFilePath, AdifLogClass NewLog)
        {
            using (TextWriter writer = new StreamWriter(AdifFilePath, true))
            {
                writer.Write(string.Format("<FREQ:{0}>{1}", NewLog.FreqStr.Length, NewLog.FreqStr));
                writer.Write(string.Format("<MODE:{0}>{1}", NewLog.Mode.Length, NewLog.Mode));
                writer.Write(string.Format("<QSO_DATE_OFF:{0}>{1}", NewLog.QsoDateOff.Length, NewLog.QsoDateOff));
                writer.Write(string.Format("<TIME_OFF:{0}>{1}", NewLog.QsoTimeOff.Length, NewLog.QsoTimeOff));
                writer.Write(string.Format("<QTH:{0}>{1}", NewLog.Qth.Length, NewLog.Qth));
                writer.Write(string.Format("<GRIDSQUARE:{0}>{1}", NewLog.Locator.Length, NewLog.Locator));
                writer.Write(string.Format("<CALL:{0}>{1}", NewLog.Call.Length, NewLog.Call));
                writer.Write(string.Format("<NAME:{0}>{1}", NewLog.Name.Length, NewLog.Name));
                writer.Write(string.Format("<NOTES:{0}>{1}", NewLog.Notes.Length, NewLog.Notes));
                writer.Write("<EOR>\n");
            }
        }

        /// <summary>
        /// On success LogText is cut to everything after the first &lt;EOH&gt;; otherwise it is
        /// left unchanged. Matching is case-sensitive, so &lt;eoh&gt; is not found.
        /// </summary>
        private bool FindEndOfHeader(ref string LogText)
        {
            bool found = false;
            string endOfHeader = "<EOH>";
            int index = LogText.IndexOf(endOfHeader);
            if (index >= 0)
            {
                index += endOfHeader.Length;
                LogText = LogText.Substring(index);
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Peels the first record off LogText. For "&lt;CALL:3&gt;ABC&lt;EOR&gt;\nX", &lt;EOR&gt;
        /// starts at 11, index becomes 16, RecordStr gets the first 17 characters including the
        /// newline, and LogText becomes "\nX". Text after the last &lt;EOR&gt; is never returned as
        /// a record.
        /// </summary>
        private bool FindRecord(ref string LogText, ref string RecordStr)
        {
            bool found = false;
            RecordStr = "";
            string endOfRecord = "<EOR>";
            int index = LogText.IndexOf(endOfRecord);
            if (index >= 0)
            {
                index += endOfRecord.Length;
                RecordStr = LogText.Substring(0, Math.Min(index + 1, LogText.Length));
                LogText = LogText.Substring(index);
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Reads the first &lt;TagName:len&gt; occurrence and returns exactly len characters after
        /// the '&gt;'. For "&lt;CALL:3&gt;ABC" the length text is "3" and the value is "ABC". A
        /// missing tag, a missing '&gt;', or length text that is not a plain integer, such as "6:N"
        /// with a type indicator, gives an empty string.
        /// </summary>
        private string FindTag(string RecordStr, string TagName)
        {
            string value = "";
            string tagStart = string.Format("<{0}:", TagName);
            int index = RecordStr.IndexOf(tagStart);
            if (index >= 0)
            {
                index += tagStart.Length;
                int length = 0;
                int tagEnd = RecordStr.IndexOf(">", index);
                if (tagEnd >= 0)
                {
                    string lengthStr = RecordStr.Substring(index, tagEnd - index);
                    if (int.TryParse(lengthStr, out length))
                    {
                        value = RecordStr.Substring(tagEnd + 1, length);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Returns an empty list when the file has no &lt;EOH&gt;; otherwise one AdifLogClass per
        /// complete record, with absent fields left as empty strings.
        /// </summary>
        public List<AdifLogClass> ReadLogbookFile(string LogFilePath)
        {
            List<AdifLogClass> logList = new List<AdifLogClass>();
            string logText = File.ReadAllText(LogFilePath);
            if (FindEndOfHeader(ref logText))
            {
                string recordStr = "";
                while (FindRecord(ref logText, ref recordStr))
                {
                    AdifLogClass log = new AdifLogClass();
                    log.FreqStr = FindTag(recordStr, "FREQ");
                    log.Mode = FindTag(recordStr, "MODE");
                    log.Qth = FindTag(recordStr, "QTH");
                    log.Locator = FindTag(recordStr, "GRIDSQUARE");
                    log.Call = FindTag(recordStr, "CALL");
                    log.Name = FindTag(recordStr, "NAME");
                    log.Notes = FindTag(recordStr, "NOTES");
                    log.QsoDateOff = FindTag(recordStr, "QSO_DATE_OFF");
                    log.QsoTimeOff = FindTag(recordStr, "TIME_OFF");
                    logList.Add(log);
                }
            }
            return logList;
        }

        /// <summary>
        /// Rewrites the whole file: the same header CreateNewLogbookFile writes, then every record
        /// in AddLog's layout, so the result can be read back by ReadLogbookFile.
        /// </summary>
        public void SaveLogbookOnFile(string AdifFilePath, List<AdifLogClass> LogList)
        {
            using (TextWriter writer = new StreamWriter(AdifFilePath, false))
            {
                string fileName = AdifFilePath.Substring(AdifFilePath.LastIndexOf('\\'));
                writer.WriteLine(string.Format("File: {0}", fileName));
                writer.WriteLine(string.Format("<PROGRAMID:{0}>{1}", programId.Length, programId));
                writer.WriteLine(string.Format("<PROGRAMVERSION:{0}>{1}", programVersion.Length, programVersion));
                writer.WriteLine("<EOH>");
                foreach (AdifLogClass log in LogList)
                {
                    writer.Write(string.Format("<FREQ:{0}>{1}", log.FreqStr.Length, log.FreqStr));
                    writer.Write(string.Format("<MODE:{0}>{1}", log.Mode.Length, log.Mode));
                    writer.Write(string.Format("<QSO_DATE_OFF:{0}>{1}", log.QsoDateOff.Length, log.QsoDateOff));
                    writer.Write(string.Format("<TIME_OFF:{0}>{1}", log.QsoTimeOff.Length, log.QsoTimeOff));
                    writer.Write(string.Format("<QTH:{0}>{1}", log.Qth.Length, log.Qth));
                    writer.Write(string.Format("<GRIDSQUARE:{0}>{1}", log.Locator.Length, log.Locator));
                    writer.Write(string.Format("<CALL:{0}>{1}", log.Call.Length, log.Call));
                    writer.Write(string.Format("<NAME:{0}>{1}", log.Name.Length, log.Name));
                    writer.Write(string.Format("<NOTES:{0}>{1}", log.Notes.Length, log.Notes));
                    writer.Write("<EOR>\n");
                }
            }
        }
    }
}
