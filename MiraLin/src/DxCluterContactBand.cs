/*
 * Describes frequency bands for DX cluster contacts, each adding a contact-list display flag to a
 * user-defined band, and a config type that collects such bands with an enable-all switch.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MiraLin
{
    public class DxCluterContactBand : UserDefinedBand
    {
        public bool DisplayedOnContactList = true;

        public DxCluterContactBand()
        {
        }

        public DxCluterContactBand(long Fstart, long Fstop, string Name, bool Enabled)
        {
            StartFrequency = Fstart;
            StopFrequency = Fstop;
            BandName = Name;
            // The Enabled argument sets only the display flag.
            DisplayedOnContactList = Enabled;
        }
    }

    public class DxCluterContactBandConfig : DxCluterContactBand
    {
        public List<DxCluterContactBand> BandList;
        public bool EnableAllBands = true;
        public DxCluterContactBandConfig(bool EnableAll)
        {
            EnableAllBands = EnableAll;
            // Starts with an empty list, so BandList is never null after this constructor.
            BandList = new List<DxCluterContactBand>();
        }

        public DxCluterContactBandConfig(List<DxCluterContactBand> Bands, bool EnableAll)
        {
            // Copies the list, so later changes to the caller's list do not affect BandList,
            // though the band objects are shared.
            BandList = new List<DxCluterContactBand>(Bands);
            EnableAllBands = EnableAll;
        }
    }
}
