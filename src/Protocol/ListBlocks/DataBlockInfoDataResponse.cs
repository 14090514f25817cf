/*
 * Decodes the data part of a block-info reply into named fields, reading a fixed sequence of
 * bytes, words and double words from the buffer in wire order. Two timestamps arrive as a
 * millisecond count plus a day count and are turned into DateTime values counted from a fixed base
 * date. Three eight-byte text fields are decoded as UTF-8, with trailing NUL padding removed. The
 * private helper maps the sub-block type to a BlockType, and that result replaces the block type
 * byte read earlier.
 */
#region using

using System;
using System.Text;
using Telvelin.Core.Communication.Transport;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks
{
    public class DataBlockInfoDataResponse
    {
        public byte Ret { get; set; }
        public byte Size { get; set; }
        public ushort Length { get; set; }
        public byte CstB { get; set; }
        public BlockType BlkType { get; set; }
        public ushort CstW1 { get; set; }
        public ushort CstW2 { get; set; }
        public ushort CstPp { get; set; }
        public byte Unknown1 { get; set; }
        public byte BlkFlags { get; set; }
        public BlockLangType BlkLang { get; set; }
        public SubBlockType SubBlkType { get; set; }
        public ushort BlkNumber { get; set; }
        public uint LenLoadMem { get; set; }
        public byte[] BlkSec { get; set; }
        public DateTime CodeDateTime { get; set; }
        public DateTime IntfDateTime { get; set; }
        public ushort SbbLen { get; set; }
        public ushort AddLen { get; set; }
        public ushort LocDataLen { get; set; }
        public ushort Mc7Len { get; set; }
        public string Author { get; set; }
        public string Family { get; set; }
        public string Header { get; set; }
        public byte Version { get; set; }
        public byte Unknown2 { get; set; }
        public ushort BlkChksum { get; set; }
        public byte[] Resvd1 { get; set; }
        public byte[] Resvd2 { get; set; }

        /// <summary>
        /// Maps each listed sub-block type to the BlockType of the same name; any other value
        /// yields (BlockType)0 and does not throw.
        /// </summary>
        private BlockType GetBlockType(SubBlockType subBlockType)
        {
            switch (subBlockType)
            {
                case SubBlockType.OB:
                    return BlockType.OB;

                case SubBlockType.DB:
                    return BlockType.DB;

                case SubBlockType.SDB:
                    return BlockType.SDB;

                case SubBlockType.FC:
                    return BlockType.FC;

                case SubBlockType.SFC:
                    return BlockType.SFC;

                case SubBlockType.FB:
                    return BlockType.FB;

                case SubBlockType.SFB:
                    return BlockType.SFB;

                default:
                    return (BlockType)0;
            }
        }

        public void Build(ByteBuffer buffer)
        {
            Ret = buffer.PopByte();
            Size = buffer.PopByte();
            Length = buffer.PopUshort(false);
            CstB = buffer.PopByte();
            BlkType = (BlockType)buffer.PopByte();
            CstW1 = buffer.PopUshort(false);
            CstW2 = buffer.PopUshort(false);
            CstPp = buffer.PopUshort(false);
            Unknown1 = buffer.PopByte();
            BlkFlags = buffer.PopByte();
            BlkLang = (BlockLangType)buffer.PopByte();
            SubBlkType = (SubBlockType)buffer.PopByte();
            // The BlkType read from the wire a few bytes earlier is discarded here, and the value
            // mapped from SubBlkType is kept.
            BlkType = GetBlockType(SubBlkType);
            BlkNumber = buffer.PopUshort(false);
            LenLoadMem = buffer.PopUint(false);
            BlkSec = buffer.PopBytes(4);
            // Both timestamps are read as a four-byte millisecond count followed by a two-byte day
            // count, code timestamp first, before either one is converted.
            var codeDateMs = buffer.PopUint(false);
            var codeDateDays = buffer.PopUshort(false);
            var intfDateMs = buffer.PopUint(false);
            var intfDateDays = buffer.PopUshort(false);
            var baseDate = new DateTime(1984, 1, 1);
            // Days are added before milliseconds; for example, 1 day and 3,600,000 ms give a point
            // one day and one hour after the base date.
            CodeDateTime = baseDate.AddDays(codeDateDays).AddMilliseconds(codeDateMs);
            IntfDateTime = baseDate.AddDays(intfDateDays).AddMilliseconds(intfDateMs);
            SbbLen = buffer.PopUshort(false);
            AddLen = buffer.PopUshort(false);

            LocDataLen = buffer.PopUshort(false);
            Mc7Len = buffer.PopUshort(false);

            // Each text field always consumes eight bytes; a three-character name arrives as three
            // bytes followed by five NULs and comes out as just the three characters.
            Author = Encoding.UTF8.GetString(buffer.PopBytes(8)).TrimEnd('\0');
            Family = Encoding.UTF8.GetString(buffer.PopBytes(8)).TrimEnd('\0');
            Header = Encoding.UTF8.GetString(buffer.PopBytes(8)).TrimEnd('\0');

            Version = buffer.PopByte();
            Unknown2 = buffer.PopByte();
            BlkChksum = buffer.PopUshort(false);
            Resvd1 = buffer.PopBytes(4);
            Resvd2 = buffer.PopBytes(4);
        }
    }
}
