namespace MiraLin
{
    /// <summary>
    /// The external-I/O table in use (setting UsePreselTable): none, the SFE table (FDMDSW2SFE.xml),
    /// or the preselector table (FDMDSW2Presel.xml; the FDM-S3 always uses this kind, read from
    /// FDMDSW2PreselS3.xml).
    /// </summary>
    public enum ConfigTableType
    {
        None = 0,
        IcomSFE = 1,
        KenwoodSPF08 = 2
    }
}
