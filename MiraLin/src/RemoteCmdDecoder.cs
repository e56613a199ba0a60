using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MiraLin
{
    /// <summary>
    /// Command parser of one client of the TCP server (AsyncSocketListener). One command a line:
    /// "window COMMAND arguments", where window indexes the IRemoteCmd items in the order they were
    /// added (0 = Form1, channel 0; 1 = RX2, channel 1). Each line gets one reply line: the status the
    /// IRemoteCmd method returns, then the values it hands back, or "ERR reason". README.md,
    /// "Remote control", lists the commands.
    /// </summary>
    internal class RemoteCmdDecoder
    {
        // Field widths of the fixed-width records of BAND and MEM, handed to IRemoteCmd.
        public const int FREQ_LEN = 10;
        public const int TYPE_LEN = 1;
        public const int COLOR_LEN = 3;
        public const int CHAR_STARTSTOP = 5;
        public const int LABEL_LEN = 20;
        public const int MODE_LEN = 2;
        public const int LIST_LEN = 5;
        public const int MAX_RECORD = 100;

        private string _id = "";
        private readonly List<IRemoteCmd> _items = new List<IRemoteCmd>();
        // Start of a line whose end has not arrived yet (a line may span several receives).
        private string _pending = "";

        public void SetID(string id)
        {
            _id = id;
        }

        public string GetID()
        {
            return _id;
        }

        public void AddRemoteCmdInterfaceItem(IRemoteCmd item)
        {
            lock (_items)
            {
                _items.Add(item);
            }
        }

        public bool RemoveAllRemoteCmdInterfaceItem()
        {
            lock (_items)
            {
                _items.Clear();
            }
            return true;
        }

        /// <summary>
        /// Decodes every complete line of the received text. The replies go out in ASCII unless they
        /// hold a character ASCII lacks (a station label), then as UTF-16 (2 bytes a character).
        /// </summary>
        public string DecodeCommand(string received, out int enc)
        {
            StringBuilder reply = new StringBuilder();
            string[] lines = (_pending + received).Split('\n');
            _pending = lines[lines.Length - 1];
            for (int i = 0; i < lines.Length - 1; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Length > 0)
                {
                    reply.Append(DecodeLine(line)).Append('\n');
                }
            }
            string res = reply.ToString();
            enc = AsyncSocketListener.ENC_ASCII7BIT;
            foreach (char c in res)
            {
                if (c > 127)
                {
                    enc = AsyncSocketListener.ENC_NO_ENCODING;
                    break;
                }
            }
            return res;
        }

        private string DecodeLine(string line)
        {
            string[] w = line.Split(new[] { ' ' }, 3);
            IRemoteCmd rc = null;
            int win;
            lock (_items)
            {
                if (int.TryParse(w[0], out win) && win >= 0 && win < _items.Count)
                {
                    rc = _items[win];
                }
            }
            if (rc == null)
            {
                return "ERR no window " + w[0];
            }
            if (w.Length < 2)
            {
                return "ERR no command";
            }
            string cmd = w[1].ToUpperInvariant();
            string rest = w.Length > 2 ? w[2] : "";
            string[] a = rest.Length > 0 ? rest.Split(' ') : new string[0];
            int st, iv;
            long lv;
            string sv;
            try
            {
                // BAND, MEM and REC (set) end with text that may hold spaces: the rest of the line.
                if (cmd == "BAND" || cmd == "MEM" || (cmd == "REC" && a.Length > 1))
                {
                    string[] t = rest.Split(new[] { ' ' }, 3);
                    int p1 = N(t[0]), p2 = N(t[1]);
                    string text = t.Length > 2 ? t[2] : "";
                    if (cmd == "REC")
                    {
                        return rc.RemoteCmdSetRecState(p1, p2, text).ToString();
                    }
                    st = cmd == "BAND"
                        ? rc.RemoteCmdBandFreq(p1, p2, text, out sv, FREQ_LEN, TYPE_LEN, COLOR_LEN, MAX_RECORD)
                        : rc.RemoteCmdMemories(p1, p2, text, out sv, CHAR_STARTSTOP, FREQ_LEN, LABEL_LEN, MODE_LEN, LIST_LEN, MAX_RECORD);
                    return st + " " + sv;
                }
                // A command with one argument fewer reads, with the value as last argument sets.
                switch (cmd + a.Length)
                {
                    case "STATE1": st = rc.RemoteCmdGetGeneralState(N(a[0]), out sv); return st + " " + sv;
                    case "REC1": st = rc.RemoteCmdGetRecState(N(a[0]), out iv); return st + " " + iv;
                    case "TX1": st = rc.RemoteCmdGetTxState(N(a[0]), out iv); return st + " " + iv;
                    case "TX2": return rc.RemoteCmdSetTxState(N(a[0]), N(a[1])).ToString();
                    case "LO0": st = rc.RemoteCmdGetLoFreq(out lv); return st + " " + lv;
                    case "LO1": return rc.RemoteCmdSetLoFreq(long.Parse(a[0], CultureInfo.InvariantCulture)).ToString();
                    case "RX1": st = rc.RemoteCmdGetRxState(N(a[0]), out iv); return st + " " + iv;
                    case "RX2": return rc.RemoteCmdToggleRxState(N(a[0]), N(a[1])).ToString();
                    case "LOCK1": st = rc.RemoteCmdGetLockedRx(N(a[0]), out iv); return st + " " + iv;
                    case "LOCK2": return rc.RemoteCmdSetLockedRx(N(a[0]), N(a[1])).ToString();
                    case "SNAP0": st = rc.RemoteCmdGetSnapRx(out iv); return st + " " + iv;
                    case "SNAP1": return rc.RemoteCmdSetSnapRx(N(a[0])).ToString();
                    case "TUNE1": st = rc.RemoteCmdGetTuning(N(a[0]), out lv); return st + " " + lv;
                    case "TUNE2": return rc.RemoteCmdSetTuning(N(a[0]), long.Parse(a[1], CultureInfo.InvariantCulture)).ToString();
                    case "STEP1": st = rc.RemoteCmdGetFreqStep(N(a[0]), out iv); return st + " " + iv;
                    case "STEP2": return rc.RemoteCmdSetFreqStep(N(a[0]), N(a[1])).ToString();
                    case "MODE1": st = rc.RemoteCmdGetDemodMode(N(a[0]), out iv); return st + " " + iv;
                    case "MODE2": return rc.RemoteCmdSetDemodMode(N(a[0]), N(a[1])).ToString();
                    case "SMETER1": st = rc.RemoteCmdGetSMeter(N(a[0]), out iv); return st + " " + iv;
                    case "PEAK1":
                        float fv;
                        st = rc.RemoteCmdGetPeak(N(a[0]), out fv);
                        return st + " " + fv.ToString(CultureInfo.InvariantCulture);
                    // The arrays answer with their size (-1 on failure) and that many values.
                    case "SPECTRUM0": iv = 0; double[] sp = rc.RemoteCmdGetSpectrum(ref iv); return Values(iv, sp);
                    case "SPECPARAMS0": iv = 0; int[] pp = rc.RemoteCmdGetSpectrumParameters(ref iv); return Values(iv, pp);
                    case "SPECQ0": iv = 0; short[] qp = rc.RemoteCmdGetSpectrumQuantized(ref iv); return Values(iv, qp);
                    default: return "ERR unknown command " + line;
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return "ERR bad argument " + line;
            }
            catch (Exception e)
            {
                return "ERR " + e.Message;
            }
        }

        private static int N(string s)
        {
            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        private static string Values<T>(int size, T[] v) where T : IFormattable
        {
            StringBuilder sb = new StringBuilder(size.ToString());
            for (int i = 0; i < size && i < v.Length; i++)
            {
                sb.Append(' ').Append(v[i].ToString(null, CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
    }
}
