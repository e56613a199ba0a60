using System.Collections.Generic;

namespace MiraLin
{
    /// <summary>
    /// Mirror of the FDM-DUO front panel: UI_ fields hold what the windows ask for, HW_ fields what
    /// was last sent to (or read from) the transceiver over CAT; CheckSettings sends the
    /// differences.
    /// </summary>
    public class FDMDuoSyncClass
    {
        private const int CW_MESSAGE_COUNT = 10;
        private const int CHANNEL_COUNT = 2;

        /// <summary>
        /// The stored CW memory messages.
        /// </summary>
        public string[] CWMessage = new string[CW_MESSAGE_COUNT];
        /// <summary>
        /// CW message to play (1..20, negative values stop or pause, 0 idle).
        /// </summary>
        public int UI_MsgCWstate, HW_MsgCWstate;

        public bool UI_PTT, HW_PTT;
        /// <summary>
        /// Tune (carrier) mode, one flag per channel.
        /// </summary>
        public bool[] UI_TuneMode = new bool[CHANNEL_COUNT];
        public bool[] HW_TuneMode = new bool[CHANNEL_COUNT];

        /// <summary>
        /// Mode ids (Management.ModeNameVector index) for transmit and receive.
        /// </summary>
        public int UI_DuoTxMode, HW_DuoTxMode = -1;
        public int UI_DuoRxMode, HW_DuoRxMode = -1;

        public bool ForceIQ;
        public bool TxSwapIQ;
        public bool ReadOffsetsFlg;

        public int UI_FDMDuoTXBand, HW_FDMDuoTXBand;
        public int UI_FDMDuoTXPower, HW_FDMDuoTXPower;
        public int UI_FDMDuoSpeedTxCW, HW_FDMDuoSpeedTxCW;
        public int HW_FDMDuoSpeedRxCW;
        public int UI_FDMDuoDelayCW, HW_FDMDuoDelayCW;
        public int UI_FDMDuoTxCompGain, HW_FDMDuoTxCompGain;
        public int UI_FDMDuoGainMic, HW_FDMDuoGainMic;
        public int UI_FDMDuoAntennaSelection, HW_FDMDuoAntennaSelection;
        public int UI_FDMDuoVolume, HW_FDMDuoVolume;
        public int UI_FDMDuoVolumeAux, HW_FDMDuoVolumeAux;
        public int UI_FDMDuoAGCStatus, HW_FDMDuoAGCStatus;
        public int UI_FDMDuoAGCGain, HW_FDMDuoAGCGain;

        /// <summary>
        /// CAT macros; CheckSettings sends those flagged for execution.
        /// </summary>
        public List<FDMDuoCatMacro> CommandList = new List<FDMDuoCatMacro>();

        public FDMDuoSyncClass()
        {
            for (int i = 0; i < CWMessage.Length; i++)
                CWMessage[i] = "";
        }
    }
}
