using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// Questa classe racchiude i campi del log adif che per ora utilizzo per il mio logbook
    /// </summary>
    public class AdifLogClass
    {
        // campi ADIF del log
        public string FreqStr;
        public string Mode;
        public string QsoDateOff;
        public string QsoTimeOff;
        public string Qth;
        public string Locator;
        public string Call;
        public string Name;
        public string Notes;

        // costruttore
        public AdifLogClass()
        {
            FreqStr = "";
            Mode = "";
            Qth = "";
            Locator = "";
            Call = "";
            Name = "";
            Notes = "";
        }

        // costruttore
        public AdifLogClass(string LogFreqStr, string LogMode, string LogQsoDateOff, string LogQsoTimeOff,
                                string LogQth, string LogLocator, string LogCall, string LogName, string LogNotes)
        {
            FreqStr = LogFreqStr;
            Mode = LogMode;
            QsoDateOff = LogQsoDateOff;
            QsoTimeOff = LogQsoTimeOff;
            Qth = LogQth;
            Locator = LogLocator;
            Call = LogCall;
            Name = LogName;
            Notes = LogNotes;
        }
    }
}
