namespace MiraLin
{
    /// <summary>
    /// An entry of the DX-cluster host list.
    /// </summary>
    public class DxCluterHost
    {
    }
}
