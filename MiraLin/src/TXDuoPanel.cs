/*
 * Groups the controls of one transmit panel, namely its container, a transmit toggle, a frequency
 * label, a mode selector and the option checkboxes, so they can be passed around and reached as
 * one unit. The constructor only stores the references it is given and creates or wires nothing.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public class TXDuoPanel
    {
        public Panel MainPanel;
        public RoundedBasicCheckbox ChkTx;
        public Label LblFreq;
        public ComboBox ComboTxMode;
        public CheckBox ChkTxMic;
        public CheckBox ChkTxUsb;
        public CheckBox ChkTxKey;
        public CheckBox ChkTxPad;
        public CheckBox ChkAdv;

        public TXDuoPanel(Panel mainPanel, RoundedBasicCheckbox chkTx, Label lblFreq,
                                           ComboBox comboTxMode, CheckBox chkTxMic, CheckBox chkTxUsb,
                                           CheckBox chkTxKey, CheckBox chkTxPad, CheckBox chkAdv)
        {
            MainPanel = mainPanel;
            ChkTx = chkTx;
            LblFreq = lblFreq;
            ComboTxMode = comboTxMode;
            ChkTxMic = chkTxMic;
            ChkTxUsb = chkTxUsb;
            ChkTxKey = chkTxKey;
            ChkTxPad = chkTxPad;
            ChkAdv = chkAdv;
        }
    }
}
