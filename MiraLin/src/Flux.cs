using System;

namespace MiraLin
{
    /// <summary>
    /// One hardware channel of the device: its LO, notches, markers, noise blanker and TX state,
    /// and the virtual receivers (VRX) tuned inside it. UI_ fields hold what the window asks for,
    /// HW_ fields what was last sent to the hardware.
    /// </summary>
    public class Flux
    {
        public int FluxIdx;
        public VRX[] VRXVector;

        public Int64 UI_LoFreq, HW_LoFreq;

        public bool UI_Notch1Enabled, HW_Notch1Enabled;
        public bool UI_Notch1Active;
        public Int64 UI_Notch1FreqL;
        public Int64 UI_Notch1DeltaL, HW_Notch1DeltaL;
        public int UI_Notch1BW, HW_Notch1BW;

        public bool UI_Notch2Enabled, HW_Notch2Enabled;
        public bool UI_Notch2Active;
        public Int64 UI_Notch2FreqL;
        public Int64 UI_Notch2DeltaL, HW_Notch2DeltaL;
        public int UI_Notch2BW, HW_Notch2BW;

        public int Mk1Index, Mk2Index;
        public Int64 Mk1Freq, Mk2Freq;

        public bool UI_NBActive, HW_NBActive;
        public int UI_NBValue, HW_NBValue;

        public bool UI_Mute, HW_Mute;

        /// <summary>
        /// Index of the VRX whose frequency is used for transmit (split); -1 when none is.
        /// </summary>
        public int UI_VrxSelectForTx = -1, HW_VrxSelectForTx = -1;
        public Int64 UI_TxFreq, HW_TxFreq;
        public int UI_TxInput, HW_TxInput;
        public int UI_TxCwInput, HW_TxCwInput;
        public bool UI_TX, HW_TX;
        public bool UI_PTTout, HW_PTTout;

        public bool TuneModeReadEnabled;
        public bool TuneModeReading;
        public int TuneModeReadCnt;
        public int TuneModeReadCntMax;

        public bool ResetSpiFlg;

        /// <summary>
        /// Creates the channel with its clsDefForMiraLin.vrxMaxNumber receivers, each pointing
        /// back to it.
        /// </summary>
        public Flux(int fluxIdx)
        {
            FluxIdx = fluxIdx;
            VRXVector = new VRX[clsDefForMiraLin.vrxMaxNumber];
            for (int i = 0; i < VRXVector.Length; i++)
            {
                VRXVector[i] = new VRX(fluxIdx, i);
                VRXVector[i].HwFlux = this;
            }
        }
    }
}
