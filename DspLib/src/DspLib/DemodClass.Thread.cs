using System.Threading;

namespace DspLib
{
    public partial class DemodClass
    {
        /// <summary>The thread that pulls input and runs the receivers while streaming.</summary>
        private Thread DemodulationThread;

        /// <summary>Set to ask the demodulation or file thread to finish its loop.</summary>
        private volatile bool StopThreadRequested;

        /// <summary>
        /// Asks the demodulation thread and the file-playback thread to end, waits for them, then
        /// stops the device streams and closes the main sound cards. Returns 0.
        /// </summary>
        private int StopDemodulationThread()
        {
            StopThreadRequested = true;
            DemodulationThread?.Join();
            DataFromFileDemodThread?.Join();
            DemodulationThread = null;
            DataFromFileDemodThread = null;
            StopThreadRequested = false;
            Module1.StopStreaming();
            return 0;
        }
    }
}
