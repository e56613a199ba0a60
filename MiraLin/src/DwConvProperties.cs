/*
 * Settings holder for DwConv mode: two flags, an offset, a frequency shift defaulting to 80000000,
 * and a swap flag.
 */
namespace MiraLin
{
    public class DwConvProperties
    {
        public bool DwConvMode;
        public bool DwConvModeFreqDefault;
        public float DwConvOffset;
        public long DwConvFreqShift = 80000000;
        public bool DwConvSwap;

        public DwConvProperties()
        {
        }
    }
}
