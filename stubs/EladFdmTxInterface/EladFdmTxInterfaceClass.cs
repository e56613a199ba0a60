// Stand-in for the outside TX-audio library "EladFdmTxInterface" (static class
// EladFdmTxInterfaceClass), which the advanced TX window (MiraLin.AdvTxFormNew) drives and no
// package registry serves. Written from its callers: only the members they use.
// Devices: one input, "WAV file input", the microphone, read in real time from the WAV file named by
// the environment variable TXAUDIO_WAVE_IN (silence after its end, or without the variable); one
// output, "WAV file output", the transmit I/Q as 16-bit stereo (I left, Q right) at the
// microphone's rate, written to the WAV file named by TXAUDIO_WAVE_OUT (dropped without it).
// Commands (DecodeCmd): 1/2 device lists, 3 equalizer, 4 compressor, 5 modulation, 6 filter,
// 7 waveform, 8/9/10 voice file play/stop/status, 11/12 VOX parameters/status, 13 I/Q swap.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;

namespace EladFdmTxInterface
{
    public enum CmdCode
    {
        SetVoxParameters = 11,
        GetVOXStatus = 12
    }

    public static class EladFdmTxInterfaceClass
    {
        private const int CMD_GET_AUDIO_IN_DEVICES = 1;
        private const int CMD_GET_AUDIO_OUT_DEVICES = 2;
        private const int CMD_SET_EQUALIZER_PARAM = 3;
        private const int CMD_SET_COMPRESSOR_PARAM = 4;
        private const int CMD_SET_MODULATION_TYPE = 5;
        private const int CMD_SET_FILTER_BANDWIDTH = 6;
        private const int CMD_GET_AUDIO_WAVEFORM = 7;
        private const int CMD_PLAY = 8;
        private const int CMD_STOP = 9;
        private const int CMD_PLAY_STATUS = 10;
        private const int CMD_SWAP_IQ = 13;

        // Reasons in the first reply byte of a failed play (WavFile.Read answers 1 and 2 as such).
        private const byte PLAY_OPEN_ERROR = 1;
        private const byte PLAY_IN_PROGRESS = 3;

        private static readonly object sync = new object();
        private static bool opened;
        private static TxAudioChain chain = new TxAudioChain();
        private static Thread worker;
        private static volatile bool running;
        private static float[] mic = new float[0];
        private static int micPos;
        private static WavWriter output;
        // The voice file in play (null when none), its rate and the read position in its samples.
        private static float[] voice;
        private static int voiceRate;
        private static double voicePos;

        /// <summary>
        /// Opens the library with its parameters at their defaults (flat equalizer, compressor and VOX
        /// off, no modulation) until the window sends its own.
        /// </summary>
        public static void Open()
        {
            lock (sync)
            {
                if (!opened)
                {
                    chain = new TxAudioChain();
                    opened = true;
                }
            }
        }

        public static void Close()
        {
            Stop();
            lock (sync) { opened = false; }
        }

        /// <summary>
        /// Starts the engine on the devices at these list indexes: 0 when running; 1 when not open,
        /// 2/3 for an input/output index not in the lists, 4 when the microphone file can't be read,
        /// 5 when the output file can't be written.
        /// </summary>
        public static int Start(int audioInIdx, int audioOutIdx)
        {
            if (!opened) return 1;
            if (audioInIdx != 0) return 2;
            if (audioOutIdx != 0) return 3;
            Stop();

            float[] input = new float[0];
            int rate = 48000;
            string inPath = Environment.GetEnvironmentVariable("TXAUDIO_WAVE_IN");
            if (!string.IsNullOrEmpty(inPath) && WavFile.Read(inPath, out input, out rate) != 0) return 4;
            WavWriter writer = null;
            string outPath = Environment.GetEnvironmentVariable("TXAUDIO_WAVE_OUT");
            if (!string.IsNullOrEmpty(outPath))
            {
                try { writer = new WavWriter(outPath, rate); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) { return 5; }
            }

            lock (sync)
            {
                mic = input;
                micPos = 0;
                output = writer;
                chain.SetRate(rate);
                running = true;
            }
            worker = new Thread(Run);
            worker.IsBackground = true;
            worker.Name = "TX audio";
            worker.Start();
            return 0;
        }

        /// <summary>
        /// Stops the engine; the output file is closed and a voice file in play ends.
        /// </summary>
        public static void Stop()
        {
            running = false;
            Thread t = worker;
            if (t != null)
            {
                t.Join();
                worker = null;
            }
            lock (sync)
            {
                if (output != null)
                {
                    output.Close();
                    output = null;
                }
                voice = null;
            }
        }

        /// <summary>
        /// A command with a reply: buf carries the request and comes back as the reply, n its length
        /// (0 when the command has none). Returns 0 when done.
        /// </summary>
        public static int DecodeCmd(int code, ref byte[] buf, ref int n)
        {
            byte[] reply;
            int rc = Decode(code, buf, out reply);
            if (reply != null)
            {
                buf = reply;
                n = reply.Length;
            }
            else
                n = 0;
            return rc;
        }

        public static int DecodeCmd(int code, byte[] buf)
        {
            byte[] reply;
            return Decode(code, buf, out reply);
        }

        public static int DecodeCmd(CmdCode code, ref byte[] buf, ref int n)
        {
            return DecodeCmd((int)code, ref buf, ref n);
        }

        public static int DecodeCmd(CmdCode code, byte[] buf)
        {
            return DecodeCmd((int)code, buf);
        }

        private static int Decode(int code, byte[] buf, out byte[] reply)
        {
            reply = null;
            lock (sync)
            {
                switch (code)
                {
                    case CMD_GET_AUDIO_IN_DEVICES:
                        reply = DeviceList("WAV file input");
                        return 0;
                    case CMD_GET_AUDIO_OUT_DEVICES:
                        reply = DeviceList("WAV file output");
                        return 0;
                    case CMD_SET_EQUALIZER_PARAM:
                        // On flag, then one float (dB) per band.
                        if (buf.Length < 1 + 4 * TxAudioChain.EqBands) return 1;
                        float[] gains = new float[TxAudioChain.EqBands];
                        for (int i = 0; i < gains.Length; i++) gains[i] = BitConverter.ToSingle(buf, 1 + 4 * i);
                        chain.SetEqualizer(buf[0] != 0, gains);
                        return 0;
                    case CMD_SET_COMPRESSOR_PARAM:
                        // On flag, knee type, then threshold, ratio, knee width, noise floor, release.
                        if (buf.Length < 22) return 1;
                        chain.SetCompressor(buf[0] != 0, buf[1], BitConverter.ToSingle(buf, 2), BitConverter.ToSingle(buf, 6),
                            BitConverter.ToSingle(buf, 10), BitConverter.ToSingle(buf, 14), BitConverter.ToSingle(buf, 18));
                        return 0;
                    case CMD_SET_MODULATION_TYPE:
                        if (buf.Length < 4) return 1;
                        int mode = BitConverter.ToInt32(buf, 0);
                        if (mode < 0 || mode > TxAudioChain.MODE_FM) return 1;
                        chain.Mode = mode;
                        return 0;
                    case CMD_SET_FILTER_BANDWIDTH:
                        if (buf.Length < 4) return 1;
                        return chain.SetFilter(BitConverter.ToInt32(buf, 0)) ? 0 : 1;
                    case CMD_GET_AUDIO_WAVEFORM:
                        if (buf.Length < 1 || buf[0] >= TxAudioChain.Stages) return 1;
                        reply = chain.Waveform(buf[0], running);
                        return 0;
                    case CMD_PLAY:
                        return StartPlay(buf, out reply);
                    case CMD_STOP:
                        voice = null;
                        return 0;
                    case CMD_PLAY_STATUS:
                        reply = new byte[] { voice != null ? (byte)1 : (byte)0 };
                        return 0;
                    case (int)CmdCode.SetVoxParameters:
                        // On flag, release delay (s), threshold (dB).
                        if (buf.Length < 9) return 1;
                        chain.SetVox(buf[0] != 0, BitConverter.ToSingle(buf, 1), BitConverter.ToSingle(buf, 5));
                        return 0;
                    case (int)CmdCode.GetVOXStatus:
                        reply = new byte[] { chain.VoxActive ? (byte)1 : (byte)0 };
                        return 0;
                    case CMD_SWAP_IQ:
                        if (buf.Length < 1) return 1;
                        chain.SwapIQ = buf[0] != 0;
                        return 0;
                }
            }
            return 1;
        }

        // Count byte, then each name in ASCII ending in a 0 byte.
        private static byte[] DeviceList(string name)
        {
            byte[] text = Encoding.ASCII.GetBytes(name);
            byte[] list = new byte[text.Length + 2];
            list[0] = 1;
            Array.Copy(text, 0, list, 1, text.Length);
            return list;
        }

        // The request is the file path as a serialized string; the voice file then replaces the
        // microphone until its end.
        private static int StartPlay(byte[] buf, out byte[] reply)
        {
            reply = null;
            if (voice != null)
            {
                reply = new byte[] { PLAY_IN_PROGRESS };
                return 1;
            }
            string path;
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new StringOnlyBinder();
                path = (string)formatter.Deserialize(new MemoryStream(buf));
            }
            catch (Exception) { path = null; }
            float[] samples = null;
            int rate = 0;
            int rc = path == null ? PLAY_OPEN_ERROR : WavFile.Read(path, out samples, out rate);
            if (rc != 0)
            {
                reply = new byte[] { (byte)rc };
                return 1;
            }
            voice = samples;
            voiceRate = rate;
            voicePos = 0;
            return 0;
        }

        // A serialized string names no type; anything that does is refused.
        private sealed class StringOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("Only a serialized string is accepted.");
            }
        }

        // Processes, in real time, the samples due since the start, a tenth of a second at most at
        // a time.
        private static void Run()
        {
            Stopwatch clock = Stopwatch.StartNew();
            long done = 0;
            short[] block = new short[0];
            while (running)
            {
                lock (sync)
                {
                    long due = (long)(clock.Elapsed.TotalSeconds * chain.Rate) - done;
                    int n = (int)Math.Min(due, chain.Rate / 10);
                    if (n > 0)
                    {
                        if (block.Length < 2 * n) block = new short[2 * n];
                        for (int k = 0; k < n; k++)
                        {
                            float i, q;
                            chain.Process(NextInput(), out i, out q);
                            block[2 * k] = (short)Math.Round(i * 32767);
                            block[2 * k + 1] = (short)Math.Round(q * 32767);
                        }
                        if (output != null) output.Write(block, 2 * n);
                        done += n;
                    }
                }
                Thread.Sleep(5);
            }
        }

        // The microphone runs on while a voice file plays in its place (read at the file's own
        // rate, by linear interpolation).
        private static float NextInput()
        {
            float x = micPos < mic.Length ? mic[micPos++] : 0f;
            if (voice == null) return x;
            int k = (int)voicePos;
            if (k + 1 >= voice.Length)
            {
                voice = null;
                return x;
            }
            float frac = (float)(voicePos - k);
            voicePos += (double)voiceRate / chain.Rate;
            return voice[k] + (voice[k + 1] - voice[k]) * frac;
        }
    }
}
