/*
 * Defines CAT modes numbered 0 to 2, and a channel-count and configuration-text pair.
 */
namespace MiraLin
{
    public enum CatMode
    {
        StandardLO = 0,
        StandardRX = 1,
        VirtualRXs = 2
    }

    public struct HwConfiguration // structure used by UsbReadHwType
    {
        public int ChannelNumber;
        public string ConfigInfo;
    }

}
