// Stand-in for the OmniRig COM server (coclass OmniRig.OmniRigX of the outside CAT program
// "OmniRig"), which cannot be had here. Like the server, one process for all its clients, every
// OmniRigX gives the same two rigs (RigX.cs).
namespace OmniRig
{
    public class OmniRigX
    {
        private static readonly RigX rig1 = new RigX();
        private static readonly RigX rig2 = new RigX();

        public RigX Rig1 { get { return rig1; } }
        public RigX Rig2 { get { return rig2; } }
    }
}
