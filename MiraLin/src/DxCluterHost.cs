namespace MiraLin
{
    /// <summary>
    /// An entry of the DX-cluster host list.
    /// </summary>
    public class DxCluterHost
    {
        public string Host;
        public int Port;
    }
}
