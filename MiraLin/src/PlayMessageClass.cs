/*
 * Holds one playable message: whether it is in use, its tooltip text and its file path.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public class PlayMessageClass
    {
        public bool InUse;
        /// <summary>
        /// The "---" initializers run before the constructor body, which then replaces all three
        /// fields.
        /// </summary>
        public string ToolTipText = "---";
        public string FilePath = "---";

        public PlayMessageClass (bool MsgEnabled, string MsgToolTipText, string MsgFilePath)
        {
            InUse = MsgEnabled;
            ToolTipText = MsgToolTipText;
            FilePath = MsgFilePath;
        }
    }

} // TRXPlayback.cs
