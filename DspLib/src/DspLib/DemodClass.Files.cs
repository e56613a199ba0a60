using System;
using System.Threading;

namespace DspLib
{
    /// <summary>
    /// Recording and playback of WAV files (codes 20-24, 32-35, 98, 145, 147). A file name comes
    /// as an Int32 length followed by the serialised string, as Management packs it. A played
    /// file feeds channel 0 through Module1.OfflineInput, which the demodulation thread reads;
    /// DataFromFileDemodThread reads the file at its pace.
    /// </summary>
    public unsafe partial class DemodClass
    {
        /// <summary>The [Int32 length][serialised name] at At, or null when there is none.</summary>
        private string FileName(byte[] Data, int At)
        {
            if (Data.Length < At + 4)
                return null;
            int length = BitConverter.ToInt32(Data, At);
            return length > 0 && At + 4 + length <= Data.Length ? UserializeString(Data, At + 4, length) : null;
        }

        /// <summary>
        /// Byte type (0 channel 0's IQ, 1 the receiver's audio), Int32 receiver, file name. Returns
        /// 0, or -1 when it cannot record.
        /// </summary>
        private int StartRecordingWav(byte[] Data)
        {
            string name = FileName(Data, 5);
            if (name == null || Module1.StartRecording(name, Data[0], BitConverter.ToInt32(Data, 1)) < 0)
                return -1;
            RecPlayFileName = name;
            return 0;
        }

        /// <summary>Ends the recording or the playback. Returns 0.</summary>
        private int StopRecordingWav()
        {
            Module1.StopRecPlay();
            DataFromFileDemodThread?.Join();
            return 0;
        }

        /// <summary>File name. Returns 0, -1 when it is not a WAV file the player takes, -2 when it does not exist.</summary>
        private int StartPlayingWav(byte[] Data)
        {
            return PlayFile(FileName(Data, 0));
        }

        /// <summary>Plays the file named (or, with no name, the last one) from its start.</summary>
        private int RestartPlayingWav(byte[] Data)
        {
            return PlayFile(FileName(Data, 0) ?? RecPlayFileName);
        }

        private int PlayFile(string Name)
        {
            if (Name == null)
                return -1;
            RecPlayFileName = Name;
            Module1.OfflineInput = FileBlock;
            return Module1.StartPlaying(Name);
        }

        /// <summary>Pauses the playback, or goes on with it.</summary>
        private int PausePlayingWav()
        {
            return Module1.PausePlaying();
        }

        /// <summary>
        /// Reply: byte status (0 idle, 1 recording, 2 playing, 3 paused), three spare bytes, the
        /// file information of GetWavInfo without its spare byte, then from byte 269 (where the
        /// windows read it) the file's name serialised.
        /// </summary>
        private int GetRecPlayStatus(ref byte[] Data)
        {
            byte[] info = Module1.CurrentFileInfo(out byte status);
            byte[] name = SerializeString(RecPlayFileName);
            Data = new byte[269 + name.Length];
            Data[0] = status;
            Array.Copy(info, 0, Data, 4, 265);
            name.CopyTo(Data, 269);
            return 0;
        }

        /// <summary>
        /// File name, or none for the file in use. Reply: sbyte status (0, -1 not a WAV file, -2 no
        /// such file), UInt32 sample rate, UInt32 duration (ms), the 256-byte descriptor, a spare
        /// byte. Returns the status.
        /// </summary>
        private int GetWavInfo(ref byte[] Data)
        {
            string name = FileName(Data, 0);
            Data = name == null ? Module1.CurrentFileInfo(out _) : Module1.WavFileInfo(name);
            return (sbyte)Data[0];
        }

        /// <summary>Reply: Int32, the milliseconds played (or recorded).</summary>
        private int GetWaveTime(ref byte[] Data)
        {
            Data = BitConverter.GetBytes(Module1.RecPlayPositionMs());
            return 0;
        }

        /// <summary>UInt32 position in ms: the playback goes on from there.</summary>
        private int SetWaveTime(ref byte[] Data)
        {
            return Module1.SeekPlaying(BitConverter.ToUInt32(Data, 0));
        }

        /// <summary>
        /// Source name, destination name, UInt32 marks A and B (ms from the start), the start and
        /// stop SYSTEMTIME of the part: the part between the marks goes into the new file.
        /// </summary>
        private int CutWaveFile(ref byte[] Data)
        {
            string source = FileName(Data, 0);
            int at = 4 + BitConverter.ToInt32(Data, 0);
            string dest = FileName(Data, at);
            if (source == null || dest == null)
                return -1;
            at += 4 + BitConverter.ToInt32(Data, at);
            byte[] times = new byte[32];
            Array.Copy(Data, at + 8, times, 0, 32);
            return Module1.CutWavFile(source, dest, BitConverter.ToUInt32(Data, at), BitConverter.ToUInt32(Data, at + 4), times);
        }

        /// <summary>
        /// UInt32 maximum file size (MiB), UInt32 number of files a recording may fill. A size of 0
        /// (none set) leaves a file the size a WAV file can reach; a count of 0 is one file.
        /// </summary>
        private int SetRecMaxFileSize(ref byte[] Data)
        {
            uint size = BitConverter.ToUInt32(Data, 0);
            Module1.RecMaxBytes = size == 0 ? uint.MaxValue - 1024 : size * (1L << 20);
            Module1.RecMaxFiles = Math.Max(1, BitConverter.ToUInt32(Data, 4));
            return 0;
        }

        /// <summary>The receiver data written into the next recordings (Module1.SetRecDescriptor).</summary>
        private int SetRecDescriptorInfo(ref byte[] Data)
        {
            Module1.SetRecDescriptor(Data);
            return 0;
        }

        /// <summary>
        /// The demodulation thread's source for a channel a file feeds: starts the file thread
        /// when none runs and takes the block it has ready.
        /// </summary>
        private bool FileBlock(int IdxChannel, Ipp32fc* Block)
        {
            if (!Module1.FileFeedsChannel(IdxChannel))
                return false;
            if (DataFromFileDemodThread == null || !DataFromFileDemodThread.IsAlive)
            {
                DataFromFileDemodThread = new Thread(() => Module1.FileReaderLoop(() => StopThreadRequested)) { IsBackground = true, Name = "DataFromFile" };
                DataFromFileDemodThread.Start();
            }
            return Module1.TakeFileBlock(IdxChannel, Block);
        }
    }
}
