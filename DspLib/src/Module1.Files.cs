using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

/// <summary>
/// Recording and playback of WAV files. A recording holds channel 0's IQ (32-bit float) or one
/// receiver's audio (16-bit, 48 kHz), both stereo, with a 256-byte "rcvr" descriptor chunk: start
/// and stop time (SYSTEMTIME), LO, ADC rate, converter shift, displayed band, ... carrier offset
/// (+168), receiver band, mode, ... recording mode (+216) and file type (+217, type &lt;&lt; 1).
/// Playback reads 16-bit or float IQ files in blocks, at the file's pace, for the demodulation
/// thread that feeds them to channel 0's receivers.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>0 idle, 1 recording, 2 playing, 3 playback paused.</summary>
    internal static byte RecPlayStatus;

    /// <summary>The player's last result: 0 OK, -1 not a WAV file it plays, -2 no such file.</summary>
    internal static sbyte PlayerStatus;

    internal static long RecMaxBytes = uint.MaxValue - 1024;
    internal static uint RecMaxFiles = 1;

    private const int WavHeaderBytes = 12 + 8 + 16 + 8 + 256 + 8;
    private static readonly object FileLock = new object();
    private static readonly byte[] RecDescriptor = new byte[256];
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static Wav Recording, Playing;
    private static string RecName;
    private static byte RecType;
    private static int RecRx, RecFileIndex;
    private static long PlayedFrames, ReadyFrames;
    private static float[] ReadyBlock;
    private static double NextDue;

    private static double Now => Clock.Elapsed.TotalSeconds;

    /// <summary>A WAV file: its stream, format and the place and size of its samples.</summary>
    private sealed class Wav
    {
        public FileStream Stream;
        public int Format, Bits, Rate;
        public long Start = WavHeaderBytes, Bytes;
        public byte[] Descriptor = new byte[256];
        public int Align => Bits / 4;
        public uint Ms(long Frames) => (uint)(Frames * 1000 / Rate);
    }

    /// <summary>
    /// The receiver data the window hands over for the next recordings: UInt32 LO, UInt32
    /// converter shift, UInt32 displayed band, Int32 carrier offset, UInt32 receiver band,
    /// UInt16 mode, byte recording mode.
    /// </summary>
    internal static void SetRecDescriptor(byte[] Data)
    {
        lock (FileLock)
        {
            Array.Copy(Data, 0, RecDescriptor, 32, 4);
            Array.Copy(Data, 4, RecDescriptor, 40, 8);
            Array.Copy(Data, 12, RecDescriptor, 168, 10);
            RecDescriptor[216] = Data[22];
        }
    }

    /// <summary>Type 0 records channel 0's IQ, type 1 receiver Rx's audio. Returns 0 or -1.</summary>
    internal static int StartRecording(string Name, byte Type, int Rx)
    {
        lock (FileLock)
        {
            Channel* channel = Channels[0];
            if (RecPlayStatus != 0 || channel == null || Type > 1 || (Type == 1 && !IsReceiverActive(channel, Rx)))
                return -1;
            RecName = Name;
            RecType = Type;
            RecRx = Rx;
            RecFileIndex = 0;
            if (!OpenRecordingFile(Name, Type == 0 ? (int)channel->SampleRate : 48000))
                return -1;
            PlayerStatus = 0;
            RecPlayStatus = 1;
            return 0;
        }
    }

    private static bool OpenRecordingFile(string Name, int Rate)
    {
        var wav = new Wav { Format = RecType == 0 ? 3 : 1, Bits = RecType == 0 ? 32 : 16, Rate = Rate, Descriptor = (byte[])RecDescriptor.Clone() };
        PutTime(wav.Descriptor, 0, DateTime.UtcNow);
        BitConverter.GetBytes(AdcClock).CopyTo(wav.Descriptor, 36);
        wav.Descriptor[217] = (byte)(RecType << 1);
        try
        {
            // The write buffer holds ThRecBuffMilliSec of samples (command 124).
            wav.Stream = new FileStream(Name, FileMode.Create, FileAccess.Write, FileShare.Read, Math.Max(4096, (int)Math.Min(int.MaxValue, (long)Rate * wav.Align * ThRecBuffMilliSec / 1000)));
        }
        catch (Exception)
        {
            return false;
        }
        WriteWavHeader(wav);
        Recording = wav;
        return true;
    }

    private static void CloseRecordingFile()
    {
        PutTime(Recording.Descriptor, 16, DateTime.UtcNow);
        WriteWavHeader(Recording);
        Recording.Stream.Dispose();
        Recording = null;
    }

    /// <summary>
    /// Called for every block channel IdxChannel's receivers have taken (Chunk as
    /// FeedReceiversAudio left it): appends the IQ, or the receiver's new audio frames, to the
    /// recording. A file that reaches the maximum size is closed and the next one (name_2.wav ...)
    /// opened, up to the number of files allowed; then the recording ends.
    /// </summary>
    internal static void RecordChannelBlock(int IdxChannel, Ipp32fc* Block, int* Chunk)
    {
        if (IdxChannel != 0 || RecPlayStatus != 1)
            return;
        lock (FileLock)
        {
            Wav wav = Recording;
            if (RecPlayStatus != 1 || wav == null)
                return;
            byte[] bytes;
            if (RecType == 0)
            {
                bytes = new byte[BlockLength * 8];
                Marshal.Copy((IntPtr)Block, bytes, 0, bytes.Length);
            }
            else
            {
                Channel* channel = Channels[0];
                if (!IsReceiverActive(channel, RecRx))
                    return;
                int* audio = (&channel->Receiver0)[RecRx]->AudioData + AudioChunk * 6144;
                bytes = new byte[Math.Max(0, Chunk[RecRx] - AudioChunk) * 6144 * 2];
                for (int i = 0; i < bytes.Length / 2; i++)
                {
                    short s = Clip16(audio[i]);
                    bytes[2 * i] = (byte)s;
                    bytes[2 * i + 1] = (byte)(s >> 8);
                }
            }
            wav.Stream.Write(bytes, 0, bytes.Length);
            wav.Bytes += bytes.Length;
            if (wav.Bytes < RecMaxBytes)
                return;
            CloseRecordingFile();
            if (++RecFileIndex < RecMaxFiles && OpenRecordingFile(Path.ChangeExtension(RecName, null) + "_" + (RecFileIndex + 1) + Path.GetExtension(RecName), wav.Rate))
                return;
            RecPlayStatus = 0;
        }
    }

    /// <summary>Returns 0, or the player's status: -1 not a WAV file it plays, -2 no such file.</summary>
    internal static int StartPlaying(string Name)
    {
        lock (FileLock)
        {
            if (RecPlayStatus == 1)
                return -1;
            Playing?.Stream.Dispose();
            Playing = null;
            RecPlayStatus = 0;
            PlayerStatus = (sbyte)OpenWav(Name, out Wav wav);
            if (wav == null)
                return PlayerStatus;
            Playing = wav;
            wav.Stream.Position = wav.Start;
            PlayedFrames = ReadyFrames = 0;
            ReadyBlock = null;
            NextDue = Now;
            RecPlayStatus = 2;
        }
        return 0;
    }

    /// <summary>
    /// Ends the recording (its header gets the size and stop time) or the playback; a channel
    /// the file fed on the device takes the device's rate again.
    /// </summary>
    internal static void StopRecPlay()
    {
        bool played;
        lock (FileLock)
        {
            played = Playing != null;
            if (Recording != null)
                CloseRecordingFile();
            Playing?.Stream.Dispose();
            Playing = null;
            ReadyBlock = null;
            RecPlayStatus = 0;
        }
        int rate = played && DeviceOpen && !ChannelOffline[0] ? ExtIO_GetSampleRate(0) : 0;
        lock (EngineLock)
            if (rate > 0 && Channels[0] != null)
                SetSampleRate(Channels[0], rate);
    }

    /// <summary>Pauses the playback or goes on with it. Returns 0, or -1 when nothing plays.</summary>
    internal static int PausePlaying()
    {
        lock (FileLock)
        {
            if (RecPlayStatus < 2)
                return -1;
            RecPlayStatus = (byte)(RecPlayStatus == 2 ? 3 : 2);
            NextDue = Now;
        }
        return 0;
    }

    /// <summary>Moves the playback to Ms milliseconds (at most the end). Returns 0, or -1 when nothing plays.</summary>
    internal static int SeekPlaying(uint Ms)
    {
        lock (FileLock)
        {
            Wav wav = Playing;
            if (RecPlayStatus < 2 || wav == null)
                return -1;
            long frame = Math.Min(Ms * (long)wav.Rate / 1000, wav.Bytes / wav.Align);
            wav.Stream.Position = wav.Start + frame * wav.Align;
            PlayedFrames = ReadyFrames = frame;
            ReadyBlock = null;
            NextDue = Now;
        }
        return 0;
    }

    /// <summary>Milliseconds played, or recorded into the current file.</summary>
    internal static int RecPlayPositionMs()
    {
        lock (FileLock)
        {
            if (Recording != null)
                return (int)Recording.Ms(Recording.Bytes / Recording.Align);
            return Playing == null ? 0 : (int)Playing.Ms(PlayedFrames);
        }
    }

    /// <summary>
    /// The file information the windows read: sbyte status, UInt32 sample rate, UInt32 duration
    /// (ms), the 256-byte descriptor and a spare byte.
    /// </summary>
    private static byte[] FileInfo(Wav Wave, sbyte Status)
    {
        byte[] info = new byte[266];
        info[0] = (byte)Status;
        if (Wave == null)
            return info;
        BitConverter.GetBytes(Wave.Rate).CopyTo(info, 1);
        BitConverter.GetBytes(Wave.Ms(Wave.Bytes / Wave.Align)).CopyTo(info, 5);
        Wave.Descriptor.CopyTo(info, 9);
        return info;
    }

    /// <summary>The information of the file being recorded or played, and the status.</summary>
    internal static byte[] CurrentFileInfo(out byte Status)
    {
        lock (FileLock)
        {
            Status = RecPlayStatus;
            return FileInfo(Recording ?? Playing, PlayerStatus);
        }
    }

    internal static byte[] WavFileInfo(string Name)
    {
        int status = OpenWav(Name, out Wav wav);
        wav?.Stream.Dispose();
        return FileInfo(wav, (sbyte)status);
    }

    /// <summary>
    /// Writes the samples of Source from FromMs to ToMs into Dest, with Source's descriptor and
    /// the start and stop times given (two SYSTEMTIMEs). Returns 0, -1 for an empty part or a
    /// file it cannot play or write, -2 when Source does not exist.
    /// </summary>
    internal static int CutWavFile(string Source, string Dest, uint FromMs, uint ToMs, byte[] Times)
    {
        int status = OpenWav(Source, out Wav source);
        if (source == null)
            return status;
        using (source.Stream)
        {
            long frames = source.Bytes / source.Align;
            long from = Math.Min(FromMs * (long)source.Rate / 1000, frames), to = Math.Min(ToMs * (long)source.Rate / 1000, frames);
            if (to <= from)
                return -1;
            Array.Copy(Times, 0, source.Descriptor, 0, 32);
            var cut = new Wav { Format = source.Format, Bits = source.Bits, Rate = source.Rate, Bytes = (to - from) * source.Align, Descriptor = source.Descriptor };
            try
            {
                cut.Stream = new FileStream(Dest, FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                return -1;
            }
            using (cut.Stream)
            {
                WriteWavHeader(cut);
                source.Stream.Position = source.Start + from * source.Align;
                byte[] buffer = new byte[1 << 16];
                int n;
                for (long left = cut.Bytes; left > 0 && (n = source.Stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0; left -= n)
                    cut.Stream.Write(buffer, 0, n);
            }
        }
        return 0;
    }

    /// <summary>True while a file plays on the channel (channel 0, the one the recorder serves).</summary>
    internal static bool FileFeedsChannel(int IdxChannel)
    {
        return IdxChannel == 0 && RecPlayStatus == 2;
    }

    /// <summary>
    /// Hands the block the file thread has made ready to the demodulation thread; the channel
    /// takes the file's sample rate. False when no block is due yet.
    /// </summary>
    internal static bool TakeFileBlock(int IdxChannel, Ipp32fc* Block)
    {
        float[] block;
        int rate;
        lock (FileLock)
        {
            block = ReadyBlock;
            if (block == null || !FileFeedsChannel(IdxChannel))
                return false;
            ReadyBlock = null;
            PlayedFrames = ReadyFrames;
            rate = Playing.Rate;
        }
        Marshal.Copy(block, 0, (IntPtr)Block, block.Length);
        lock (EngineLock)
            if (Channels[IdxChannel] != null && Channels[IdxChannel]->SampleRate != rate)
                SetSampleRate(Channels[IdxChannel], rate);
        return true;
    }

    /// <summary>
    /// The file thread: while the file plays, reads its next block when it falls due (one block
    /// every BlockLength samples of the file's rate) and the previous one has been taken. Ends
    /// when Stop says so, when the playback stops, or at the end of the file, which ends the
    /// playback.
    /// </summary>
    internal static void FileReaderLoop(Func<bool> Stop)
    {
        lock (FileLock)
            NextDue = Now;
        while (!Stop())
        {
            bool end = false;
            lock (FileLock)
            {
                if (RecPlayStatus < 2)
                    return;
                if (RecPlayStatus == 2 && ReadyBlock == null && Now >= NextDue)
                {
                    ReadyBlock = ReadPlayBlock();
                    end = ReadyBlock == null;
                    NextDue = Math.Max(NextDue + BlockLength / (double)Playing.Rate, Now - 1);
                }
            }
            if (end)
            {
                StopRecPlay();
                return;
            }
            Thread.Sleep(5);
        }
    }

    /// <summary>The next block of IQ from the played file (zeros after its end), or null at the end.</summary>
    private static float[] ReadPlayBlock()
    {
        Wav wav = Playing;
        long left = wav.Start + wav.Bytes - wav.Stream.Position;
        if (left < wav.Align)
            return null;
        byte[] bytes = new byte[Math.Min(left, BlockLength * wav.Align)];
        int values = wav.Stream.Read(bytes, 0, bytes.Length) / (wav.Bits / 8);
        float[] block = new float[2 * BlockLength];
        if (wav.Bits == 32)
            Buffer.BlockCopy(bytes, 0, block, 0, values * 4);
        else
            for (int i = 0; i < values; i++)
                block[i] = BitConverter.ToInt16(bytes, 2 * i) / 32768f;
        ReadyFrames = (wav.Stream.Position - wav.Start) / wav.Align;
        return block;
    }

    /// <summary>
    /// Opens a stereo WAV file of 16-bit PCM or 32-bit float samples. Returns 0, -1 when it is no
    /// such file, -2 when it does not exist. A file without a descriptor gets its write time as
    /// start time.
    /// </summary>
    private static int OpenWav(string Name, out Wav Wave)
    {
        Wave = null;
        if (!File.Exists(Name))
            return -2;
        var wav = new Wav { Start = 0 };
        var stream = new FileStream(Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        var reader = new BinaryReader(stream);
        int channels = 0;
        bool descriptor = false;
        try
        {
            string head = Encoding.ASCII.GetString(reader.ReadBytes(12));
            if (!(head.Length == 12 && head.StartsWith("RIFF") && head.EndsWith("WAVE")))
                stream.Position = stream.Length;
            while (stream.Position + 8 <= stream.Length)
            {
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                long size = reader.ReadUInt32(), next = stream.Position + size + (size & 1);
                if (id == "fmt ")
                {
                    wav.Format = reader.ReadInt16();
                    channels = reader.ReadInt16();
                    wav.Rate = reader.ReadInt32();
                    reader.ReadBytes(6);
                    wav.Bits = reader.ReadInt16();
                }
                else if (id == "rcvr")
                    descriptor = reader.Read(wav.Descriptor, 0, (int)Math.Min(size, 256)) > 0;
                else if (id == "data")
                {
                    wav.Start = stream.Position;
                    wav.Bytes = Math.Min(size, stream.Length - wav.Start);
                    break;
                }
                stream.Position = next;
            }
        }
        catch (EndOfStreamException)
        {
        }
        if (wav.Start == 0 || channels != 2 || wav.Rate <= 0 || !((wav.Format == 1 && wav.Bits == 16) || (wav.Format == 3 && wav.Bits == 32)))
        {
            stream.Dispose();
            return -1;
        }
        if (!descriptor)
            PutTime(wav.Descriptor, 0, File.GetLastWriteTimeUtc(Name));
        wav.Stream = stream;
        Wave = wav;
        return 0;
    }

    /// <summary>Writes the header (RIFF, fmt, the descriptor chunk, data) at the start of the file.</summary>
    private static void WriteWavHeader(Wav Wave)
    {
        var writer = new BinaryWriter(Wave.Stream);
        Wave.Stream.Position = 0;
        writer.Write("RIFF".ToCharArray());
        writer.Write((uint)(WavHeaderBytes - 8 + Wave.Bytes));
        writer.Write("WAVEfmt ".ToCharArray());
        writer.Write(16);
        writer.Write((short)Wave.Format);
        writer.Write((short)2);
        writer.Write(Wave.Rate);
        writer.Write(Wave.Rate * Wave.Align);
        writer.Write((short)Wave.Align);
        writer.Write((short)Wave.Bits);
        writer.Write("rcvr".ToCharArray());
        writer.Write(256);
        writer.Write(Wave.Descriptor);
        writer.Write("data".ToCharArray());
        writer.Write((uint)Wave.Bytes);
        writer.Flush();
    }

    /// <summary>Writes T as a SYSTEMTIME (year, month, weekday, day, hour, minute, second, ms).</summary>
    private static void PutTime(byte[] Descriptor, int At, DateTime T)
    {
        ushort[] fields = { (ushort)T.Year, (ushort)T.Month, (ushort)T.DayOfWeek, (ushort)T.Day, (ushort)T.Hour, (ushort)T.Minute, (ushort)T.Second, (ushort)T.Millisecond };
        for (int i = 0; i < fields.Length; i++)
            BitConverter.GetBytes(fields[i]).CopyTo(Descriptor, At + 2 * i);
    }
}
