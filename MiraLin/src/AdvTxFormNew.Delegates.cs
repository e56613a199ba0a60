/*
 * Declares private delegate types nested in the form, whose parts share them: two take a check box
 * or button with a bool, one takes a bool, three take nothing.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public partial class AdvTxFormNew
    {
        private delegate void EnableChkBoxDelegate(CheckBox Ctrl, bool val);
        private delegate void EnableButtonDelegate(Button Ctrl, bool val);
        private delegate void PlotRefreshDelegate();
        private delegate void SetMsgCWDelegate();
        private delegate void SetOnAirDelegate(bool val);
        private delegate void ExitThreadDelegate();
    }
}
