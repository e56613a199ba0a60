using System.Windows.Forms;

namespace MiraLin
{
    // VRX names these two windows (VRX.DemodForm, VRX.RDS) while their code is not in the build
    // yet (AuxForm*.cs are left out; the RDS window is not written yet). These declarations only
    // let VRX, and with it Management, build; remove each one when its window comes in.
    public partial class AuxForm : Form
    {
    }

    public partial class RdsForm : Form
    {
    }
}
