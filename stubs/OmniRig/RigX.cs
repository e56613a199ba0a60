// Stand-in for the rig interface RigX of the OmniRig COM server (see OmniRigX.cs). MiraLin's
// IOmniRigX names it as the type of Rig1/Rig2; no member of it is called yet.
namespace OmniRig
{
    public interface RigX
    {
    }
}
