using System.Windows.Forms;
using System.Drawing.Text;

namespace MiraLin
{
}
