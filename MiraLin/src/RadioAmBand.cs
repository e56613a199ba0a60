using System.Drawing;

namespace MiraLin
{
    /// <summary>
    /// A band of the preset buttons: its limits and label, the LO to tune and, per VRX, the
    /// status, frequency, mode name and bandwidth restored when the band is chosen.
    /// </summary>
    public class RadioAmBand
    {
        public bool Enabled;
        public long StartFreq;
        public long StopFreq;
        public string Label;
        public long LoFreq;
        public VRXButtonStatus[] RxStatus;
        public string[] RxModeVector;
        public long[] RxFreqVector;
        public int[] RxBwVector;
        public string Note;
        public Color LimitLinesColor;

        public RadioAmBand(bool enabled, long startFreq, long stopFreq, string label, long loFreq,
                           VRXButtonStatus[] rxStatus, string[] rxModeVector, long[] rxFreqVector,
                           int[] rxBwVector, string note, Color limitLinesColor)
        {
            Enabled = enabled;
            StartFreq = startFreq;
            StopFreq = stopFreq;
            Label = label;
            LoFreq = loFreq;
            RxStatus = rxStatus;
            RxModeVector = rxModeVector;
            RxFreqVector = rxFreqVector;
            RxBwVector = rxBwVector;
            Note = note;
            LimitLinesColor = limitLinesColor;
        }

        /// <summary>
        /// A default band: the first VRX selected on the LO frequency with the given mode name and
        /// bandwidth, the other VRXs off on the same settings.
        /// </summary>
        public RadioAmBand(bool enabled, long startFreq, long stopFreq, string label, long loFreq,
                           string mode, int bw, string note, Color limitLinesColor)
            : this(enabled, startFreq, stopFreq, label, loFreq,
                   new VRXButtonStatus[clsDefForMiraLin.vrxMaxNumber], new string[clsDefForMiraLin.vrxMaxNumber],
                   new long[clsDefForMiraLin.vrxMaxNumber], new int[clsDefForMiraLin.vrxMaxNumber], note, limitLinesColor)
        {
            for (int i = 0; i < RxStatus.Length; i++)
            {
                RxStatus[i] = (i == 0) ? VRXButtonStatus.Selected : VRXButtonStatus.Off;
                RxModeVector[i] = mode;
                RxFreqVector[i] = loFreq;
                RxBwVector[i] = bw;
            }
        }
    }
}
