/*
 * Declares two private delegate types for RX2, taking a bool and a long.
 */
namespace MiraLin
{
    public partial class RX2
    {
        private delegate void SetLockedModeCb(bool value);
        private delegate void RemoteSetLoFreqCallback(long val);
    }
}
