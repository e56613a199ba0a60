/*
 * Holds recording schedules and the tuning parameters stored with a recording. RecSchedule keeps
 * start and stop instants in UTC. Its copy constructor also works out a signed tune-minus-LO
 * offset. It offers strict and inclusive checks of a local or UTC time against those bounds, plus
 * helpers that move a start/stop pair onto today's date. RecTuningParams packs its settings into a
 * fixed-length byte header through FillArrays. The copy constructor calls FillArrays, while the
 * parameterless constructor leaves every array null until FillArrays is called.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace MiraLin
{
  public class RecSchedule
  {
    public DateTime UtcStart;
    public DateTime UtcStop;
    public DateTime DailyUtcStart;
    public DateTime DailyUtcStop;
    public int DemodIdx;
    public uint Fol;
    public uint Ftune;
    /// <summary>
    /// Signed offset of Ftune from Fol, set only by the copy constructor; e.g. Fol 7000000 and
    /// Ftune 7100000 give 100000, and the reverse gives -100000.
    /// </summary>
    public int Fdelta;
    public string FileNamePrefix;
    public RecScheduleModes Repeat;

    public RecSchedule()
    {
    }

    public RecSchedule(RecSchedule r)
    {
      UtcStart = r.UtcStart;
      UtcStop = r.UtcStop;
      DailyUtcStart = r.DailyUtcStart;
      DailyUtcStop = r.DailyUtcStop;
      DemodIdx = r.DemodIdx;
      Fol = r.Fol;
      Ftune = r.Ftune;
      // Branching keeps each subtraction non-negative before negating. Convert.ToInt32 throws
      // OverflowException if either uint exceeds int.MaxValue.
      if (Ftune >= Fol)
      {
        Fdelta = Convert.ToInt32(Ftune) - Convert.ToInt32(Fol);
      }
      else
      {
        Fdelta = -(Convert.ToInt32(Fol) - Convert.ToInt32(Ftune));
      }
      FileNamePrefix = r.FileNamePrefix;
      Repeat = r.Repeat;
    }

    /// <summary>
    /// True only when UtcStop is strictly after the current time converted to UTC. A tCurrent of
    /// Unspecified kind is treated as local by ToUniversalTime, while UtcStop itself is used
    /// unconverted.
    /// </summary>
    public bool IsLessThanUtcStopDate(DateTime tCurrent)
    {
      bool bReturn = false;
      DateTime tCurrentUtc = tCurrent.ToUniversalTime();
      TimeSpan dT = new TimeSpan();
      dT = UtcStop.Subtract(tCurrentUtc);
      if (dT.TotalMilliseconds > 0)
      {
        bReturn = true;
      }
      return bReturn;
    }
    /// <summary>
    /// Inclusive form: equal times give true here but false in IsLessThanUtcStopDate.
    /// </summary>
    public bool IsLessOrEqualThanUtcStopDate(DateTime tCurrent)
    {
      bool bReturn = true;
      DateTime tCurrentUtc = tCurrent.ToUniversalTime();
      TimeSpan dT = new TimeSpan();
      dT = UtcStop.Subtract(tCurrentUtc);
      if (dT.TotalMilliseconds < 0)
      {
        bReturn = false;
      }
      return bReturn;
    }

    /// <summary>
    /// Strict: returns false when the current UTC time equals UtcStart.
    /// </summary>
    public bool IsMoreThanUtcStartDate(DateTime tCurrent)
    {
      bool bReturn = false;
      DateTime tCurrentUtc = tCurrent.ToUniversalTime();
      TimeSpan dT = new TimeSpan();
      dT = tCurrentUtc.Subtract(UtcStart);
      if (dT.TotalMilliseconds > 0)
      {
        bReturn = true;
      }
      return bReturn;
    }

    /// <summary>
    /// Inclusive form: equal times give true.
    /// </summary>
    public bool IsMoreOrEqualThanUtcStartDate(DateTime tCurrent)
    {
      bool bReturn = true;
      DateTime tCurrentUtc = tCurrent.ToUniversalTime();
      TimeSpan dT = new TimeSpan();
      dT = tCurrentUtc.Subtract(UtcStart);
      if (dT.TotalMilliseconds < 0)
      {
        bReturn = false;
      }
      return bReturn;
    }

    /// <summary>
    /// Keeps only the hour, minute and second of StartDate on today's local date. Milliseconds are
    /// dropped, and the result has Unspecified kind whatever StartDate's kind was.
    /// </summary>
    public static DateTime CalcDailyStartDate(DateTime StartDate)
    {
      DateTime dailyStart;
      dailyStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartDate.Hour, StartDate.Minute, StartDate.Second);
      return dailyStart;
    }

    /// <summary>
    /// Keeps the original span: start 23:00 and stop 01:00 next day give dT of 2 h, so the result
    /// is today 23:00 plus 2 h, i.e. 01:00 tomorrow. A stop earlier than the start gives a negative
    /// span and a daily stop before the daily start.
    /// </summary>
    public static DateTime CalcDailyStopDate(DateTime StartDate, DateTime StopDate)
    {
      TimeSpan dT = StopDate.Subtract(StartDate);
      DateTime dailyStart = CalcDailyStartDate(StartDate);
      DateTime dailyStop = dailyStart.Add(dT);
      return dailyStop;
    }

    /// <summary>
    /// Same as CalcDailyStartDate, but takes today's date from the UTC clock, which can differ from
    /// the local date near midnight.
    /// </summary>
    public static DateTime CalcDailyUTCStartDate(DateTime StartDate)
    {
      DateTime dailyStart;
      dailyStart = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, StartDate.Hour, StartDate.Minute, StartDate.Second);
      return dailyStart;
    }

    public static DateTime CalcDailyUTCStopDate(DateTime StartDate, DateTime StopDate)
    {
      TimeSpan dT = StopDate.Subtract(StartDate);
      DateTime dailyStart = CalcDailyUTCStartDate(StartDate);
      DateTime dailyStop = dailyStart.Add(dT);
      return dailyStop;
    }

    /// <summary>
    /// Leaves Fdelta, DailyUtcStart and DailyUtcStop at their defaults; only the copy constructor
    /// computes Fdelta.
    /// </summary>
    public RecSchedule(DateTime StartUtcTime, DateTime StopUtcTime, RecScheduleModes RepeatMode, int DemodIndex, uint LOFreq, uint TuneFreq, string FnamePrefix)
    {
      UtcStart = StartUtcTime;
      UtcStop = StopUtcTime;
      DemodIdx = DemodIndex;
      Fol = LOFreq;
      Ftune = TuneFreq;
      Ftune = TuneFreq;
      FileNamePrefix = FnamePrefix;
      Repeat = RepeatMode;
    }
  }

  public class RecTuningParams
  {
    /// <summary>
    /// Header buffer size; FillArrays writes the first 56 bytes and leaves the rest zero.
    /// </summary>
    public const int WAV_FILE_HEADER_LENGTH = 68;

    public int RecMode;
    public int DemodMode;
    public uint CenterFrequency;
    public int AdcFS;
    public int IFFrequency;
    public bool DwConverterEnabled;
    public bool PanAdapterEnabled;
    public int DisplSpectrumBW;
    public bool FilterLpEnabled;
    public bool AttEnabled;
    public UInt16 DevVID;
    public UInt16 DevPID;
    public string DevSN = "";
    public byte[] RecModeArray;
    public byte[] CenterFrequencyArray;
    public byte[] AdsFSArray;
    public byte[] IFFrequencyArray;
    public byte[] DisplSpectrumBWArray;
    public byte[] FilterLPEnArray;
    public byte[] AttEnArray;
    public byte[] DevVIDarray;
    public byte[] DevPIDarray;
    public byte[] DevSNarray;
    public byte[] ModeArray;
    public byte[] WavFileHeader;
    /// <summary>
    /// Offset just past the last field written by FillArrays, which is 56.
    /// </summary>
    public int index;
    public byte Enabled;

    public RecTuningParams()
    {
    }
    /// <summary>
    /// Copies only the scalar settings, then rebuilds every array from them instead of sharing r's
    /// arrays; index and Enabled are not copied.
    /// </summary>
    public RecTuningParams(RecTuningParams r)
    {
      RecMode = r.RecMode;
      DemodMode = r.DemodMode;
      CenterFrequency = r.CenterFrequency;
      AdcFS = r.AdcFS;
      IFFrequency = r.IFFrequency;
      DwConverterEnabled = r.DwConverterEnabled;
      PanAdapterEnabled = r.PanAdapterEnabled;
      DisplSpectrumBW = r.DisplSpectrumBW;
      FilterLpEnabled = r.FilterLpEnabled;
      AttEnabled = r.AttEnabled;
      DevVID = r.DevVID;
      DevPID = r.DevPID;
      DevSN = r.DevSN;
      FillArrays();
    }

    /// <summary>
    /// Layout uses BitConverter's machine byte order: RecMode 1 byte at 0, CenterFrequency 4 at 1,
    /// AdcFS 4 at 5, IFFrequency 4 at 9, DisplSpectrumBW 4 at 13, FilterLpEnabled at 17, AttEnabled
    /// at 18, DevVID 2 at 19, DevPID 2 at 21, serial 32 at 23, mode byte at 55. idx ends at 56.
    /// </summary>
    public void FillArrays()
    {
      int idx = 0;
      WavFileHeader = new byte[WAV_FILE_HEADER_LENGTH];
      Array.Clear(WavFileHeader, 0, WavFileHeader.Length);

      RecModeArray = new byte[1];
      // Only the low 8 bits of RecMode are stored.
      RecModeArray[0] = Convert.ToByte(RecMode & 0xff);
      Array.Copy((Array)RecModeArray, 0, (Array)WavFileHeader, idx, RecModeArray.Length);
      idx += RecModeArray.Length;

      CenterFrequencyArray = BitConverter.GetBytes(CenterFrequency);
      Array.Copy((Array)CenterFrequencyArray, 0, (Array)WavFileHeader, idx, CenterFrequencyArray.Length);
      idx += CenterFrequencyArray.Length;

      AdsFSArray = BitConverter.GetBytes(AdcFS);
      Array.Copy((Array)AdsFSArray, 0, (Array)WavFileHeader, idx, AdsFSArray.Length);
      idx += AdsFSArray.Length;

      IFFrequencyArray = BitConverter.GetBytes(IFFrequency);
      Array.Copy((Array)IFFrequencyArray, 0, (Array)WavFileHeader, idx, IFFrequencyArray.Length);
      idx += IFFrequencyArray.Length;

      DisplSpectrumBWArray = BitConverter.GetBytes(DisplSpectrumBW);
      Array.Copy((Array)DisplSpectrumBWArray, 0, (Array)WavFileHeader, idx, DisplSpectrumBWArray.Length);
      idx += DisplSpectrumBWArray.Length;

      FilterLPEnArray = new byte[1];
            FilterLPEnArray[0] = 0;
            if (FilterLpEnabled)
            {
                FilterLPEnArray[0] = 1;
            }

      Array.Copy((Array)FilterLPEnArray, 0, (Array)WavFileHeader, idx, FilterLPEnArray.Length);
      idx += FilterLPEnArray.Length;

      AttEnArray = new byte[1];
      AttEnArray[0] = 0;
      if (AttEnabled)
      {
        AttEnArray[0] = 1;
      }
      Array.Copy((Array)AttEnArray, 0, (Array)WavFileHeader, idx, AttEnArray.Length);
      idx += AttEnArray.Length;

      DevVIDarray = BitConverter.GetBytes(DevVID);
      Array.Copy((Array)DevVIDarray, 0, (Array)WavFileHeader, idx, DevVIDarray.Length);
      idx += DevVIDarray.Length;

      DevPIDarray = BitConverter.GetBytes(DevPID);
      Array.Copy((Array)DevPIDarray, 0, (Array)WavFileHeader, idx, DevPIDarray.Length);
      idx += DevPIDarray.Length;

      // The serial goes into a zero-filled 32-byte field. A serial of 32 or more characters is cut
      // to 31, so the last byte stays zero. Convert.ToByte throws OverflowException for any
      // character above 255, and a null DevSN throws at ToCharArray.
      char[] charar = DevSN.ToCharArray();
      DevSNarray = new byte[32];
      Array.Clear(DevSNarray, 0, DevSNarray.Length);
      if (charar.Length >= DevSNarray.Length)
      {
        for (int i = 0; i < (DevSNarray.Length - 1); i++)
        {
          DevSNarray[i] = Convert.ToByte(charar[i]);
        }
      }
      else
      {
        for (int i = 0; i < charar.Length; i++)
        {
          DevSNarray[i] = Convert.ToByte(charar[i]);
        }
      }
      Array.Copy((Array)DevSNarray, 0, (Array)WavFileHeader, idx, 32);
      idx += 32;

      ModeArray = new byte[1];
      ModeArray[0] = 0;
      if (DwConverterEnabled)
      {
        ModeArray[0] = 1;
      }
      // Checked after DwConverterEnabled, so when both flags are set the byte is 2.
      if (PanAdapterEnabled)
      {
        ModeArray[0] = 2;
      }
      Array.Copy((Array)ModeArray, 0, (Array)WavFileHeader, idx, ModeArray.Length);
      idx += ModeArray.Length;

      index = idx;
    }
  }
}
