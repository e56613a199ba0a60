// Part of the stand-in for the TX-audio library "EladFdmTxInterface": the WAV files that stand in
// for the sound card (microphone, voice files, output).
using System;
using System.IO;

namespace EladFdmTxInterface
{
    internal static class WavFile
    {
        /// <summary>
        /// Reads a PCM (8, 16, 24 or 32 bits) or 32-bit float WAV file as mono samples in -1..1 (the
        /// channels averaged). Returns 0, 1 when the file can't be opened or 2 when it is no such
        /// WAV file.
        /// </summary>
        public static int Read(string path, out float[] samples, out int rate)
        {
            samples = new float[0];
            rate = 0;
            byte[] data;
            try { data = File.ReadAllBytes(path); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException) { return 1; }

            if (data.Length < 12 || ReadId(data, 0) != "RIFF" || ReadId(data, 8) != "WAVE") return 2;
            int format = 0, channels = 0, bits = 0;
            for (int pos = 12; pos + 8 <= data.Length;)
            {
                string id = ReadId(data, pos);
                int len = BitConverter.ToInt32(data, pos + 4);
                pos += 8;
                if (id == "fmt " && len >= 16 && pos + 16 <= data.Length)
                {
                    format = BitConverter.ToUInt16(data, pos);
                    channels = BitConverter.ToUInt16(data, pos + 2);
                    rate = BitConverter.ToInt32(data, pos + 4);
                    bits = BitConverter.ToUInt16(data, pos + 14);
                }
                else if (id == "data")
                {
                    bool pcm = format == 1 && (bits == 8 || bits == 16 || bits == 24 || bits == 32);
                    bool flt = format == 3 && bits == 32;
                    if ((!pcm && !flt) || channels == 0 || rate <= 0) return 2;
                    int size = bits / 8, frame = size * channels;
                    int frames = Math.Min(len, data.Length - pos) / frame;
                    samples = new float[frames];
                    for (int f = 0; f < frames; f++)
                    {
                        float sum = 0;
                        for (int c = 0; c < channels; c++) sum += Sample(data, pos + f * frame + c * size, bits, flt);
                        samples[f] = sum / channels;
                    }
                    return 0;
                }
                pos += len + (len & 1);
            }
            return 2;
        }

        private static float Sample(byte[] d, int p, int bits, bool flt)
        {
            if (flt) return BitConverter.ToSingle(d, p);
            switch (bits)
            {
                case 8: return (d[p] - 128) / 128f;
                case 16: return BitConverter.ToInt16(d, p) / 32768f;
                case 24: return ((d[p] << 8 | d[p + 1] << 16 | d[p + 2] << 24) >> 8) / 8388608f;
                default: return BitConverter.ToInt32(d, p) / 2147483648f;
            }
        }

        private static string ReadId(byte[] d, int p)
        {
            return p + 4 <= d.Length ? System.Text.Encoding.ASCII.GetString(d, p, 4) : "";
        }
    }

    /// <summary>
    /// 16-bit stereo WAV file written as it grows; its header always tells the length so far.
    /// </summary>
    internal sealed class WavWriter
    {
        private readonly FileStream file;
        private readonly int rate;
        private int dataBytes;

        public WavWriter(string path, int rate)
        {
            this.rate = rate;
            file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
            WriteHeader();
        }

        public void Write(short[] interleaved, int count)
        {
            byte[] bytes = new byte[2 * count];
            Buffer.BlockCopy(interleaved, 0, bytes, 0, bytes.Length);
            file.Seek(0, SeekOrigin.End);
            file.Write(bytes, 0, bytes.Length);
            dataBytes += bytes.Length;
            WriteHeader();
            file.Flush();
        }

        public void Close()
        {
            file.Close();
        }

        private void WriteHeader()
        {
            BinaryWriter w = new BinaryWriter(file);
            file.Seek(0, SeekOrigin.Begin);
            w.Write(new[] { 'R', 'I', 'F', 'F' });
            w.Write(36 + dataBytes);
            w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            w.Write(16);
            w.Write((short)1);
            w.Write((short)2);
            w.Write(rate);
            w.Write(rate * 4);
            w.Write((short)4);
            w.Write((short)16);
            w.Write(new[] { 'd', 'a', 't', 'a' });
            w.Write(dataBytes);
            w.Flush();
        }
    }
}
