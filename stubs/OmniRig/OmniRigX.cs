// Stand-in for the OmniRig COM server (coclass OmniRig.OmniRigX of the external CAT program
// "OmniRig"), which cannot be had here. Until the rig links are written, it answers as a machine
// without OmniRig: creating the server fails as COM does for a class that is not registered, so
// the settings dialog turns its OmniRig options off.
using System.Runtime.InteropServices;

namespace OmniRig
{
    public class OmniRigX
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public OmniRigX()
        {
            throw new COMException("OmniRig is not installed.", REGDB_E_CLASSNOTREG);
        }
    }
}
