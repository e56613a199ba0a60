namespace MiraLin
{
    /// <summary>
    /// The FDM-S3 frequency tables read from the device: TableCount tables of EntryCount values.
    /// </summary>
    public class FreqBandTable
    {
        public int TableCount;
        public int EntryCount;
        public uint[,] Values;

        public FreqBandTable(int tableCount, int entryCount, uint[,] values)
        {
            TableCount = tableCount;
            EntryCount = entryCount;
            Values = values;
        }

        /// <summary>
        /// Empties the tables (a device without them).
        /// </summary>
        public void Reset()
        {
            TableCount = 0;
            EntryCount = 0;
            Values = new uint[0, 0];
        }
    }
}
