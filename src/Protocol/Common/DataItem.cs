namespace Telvelin.PLC.Driver.Simenss.Protocol.Common
{
    /// <summary>
    /// One item to read. For Bit, Counter and Timer, Start is the bit or element address, so bit 3
    /// of byte 2 is 19; for the other types it is the byte address.
    /// </summary>
    public class DataItem
    {
        public AreaType AreaType { get; set; }
        public DataType DataType { get; set; }
        public ushort Db { get; set; }
        public int Start { get; set; }
        public ushort Length { get; set; }
    }
}
