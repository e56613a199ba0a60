/*
 * Holds one RGB colour triple tagged with an integer mode id, set once through the constructor and
 * kept in public, mutable fields.
 */
using System.Windows.Forms;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace MiraLin
{
    public class FDMDUOColor
    {
        public int ModeId;
        public int R;
        public int G;
        public int B;
        public FDMDUOColor(int modeID, int r, int g, int b) {
            ModeId = modeID;
            R = r;
            G = g;
            B = b;
        }
    }
}
