namespace MiraLin
{
    /// <summary>
    /// Model byte that Management.CmdGetDuoType reads from an FDM-DUO: the transceiver (reported as
    /// "FDM-DUO") or the receive-only unit (reported as "FDM-DUOr").
    /// </summary>
    public enum DuoType
    {
        DuoClassicType = 0,
        DuoPlusType = 1
    }
}
