/*
 * Turns a list of DataItem values into the parameter part of a read request: a function byte, an
 * item count and one twelve-byte address specification per item. Build fills in the items, and
 * GetByteBuffer then writes them in the layout that PacketLength assumes, 12 bytes per item plus
 * 2.
 */
#region using

using System.Collections.Generic;
using Telvelin.Core.Communication.Transport;
using Telvelin.Core.Util.Extension;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Protocol.ReadData
{
    public class ReadParamsRequest
    {
        public byte FunRead { get; set; }                      //Function 1 byte 0 ind.
        public byte ItemsCount { get; set; }                   //Items count 1 byte 1st byte ind. 
        public ReadItemRequest[] Items { get; set; }
        /// <summary>
        /// Two items give 26; the byte cast wraps once more than 21 items are present.
        /// </summary>
        public byte PacketLength => (byte)(12 * Items.Length + 2);

        public void Build(List<DataItem> dataItems)
        {
            FunRead = (byte)PduFuncType.PduFuncRead;
            ItemsCount = (byte)dataItems.Count;
            Items = new ReadItemRequest[ItemsCount];
            for (var i = 0; i < dataItems.Count; i++)
            {
                var dataItem = dataItems[i];
                var item = new ReadItemRequest();
                Items[i] = item;

                item.ItemHead[0] = 0x12;
                item.ItemHead[1] = 0x0a;
                item.ItemHead[2] = 0x10;
                item.TransportSize = (byte)dataItem.DataType;
                item.Length = dataItem.Length;

                // The DB number is sent only for the DB area; every other area sends 0.
                if (dataItem.AreaType == AreaType.DB)
                    item.DB = dataItem.Db;
                else
                    item.DB = 0;

                item.Area = (byte)dataItem.AreaType;
                long address;
                // Bit, counter and timer items take Start as it is, while all other types convert
                // a byte offset to a bit offset, so Start 10 becomes 80.
                if (dataItem.DataType == DataType.Bit || dataItem.DataType == DataType.Counter ||
                    dataItem.DataType == DataType.Timer)
                    address = dataItem.Start;
                else
                    address = dataItem.Start * 8;

                // The address goes out as three bytes, most significant first: 80 is stored as 00
                // 00 50 hex, and any bits above 24 are dropped.
                item.Address[2] = (byte)(address & 0x0FF);
                address >>= 8;
                item.Address[1] = (byte)(address & 0x0FF);
                address >>= 8;
                item.Address[0] = (byte)(address & 0x0FF);
            }
        }

        public void GetByteBuffer(ByteBuffer buffer)
        {
            buffer.Push(FunRead);
            buffer.Push(ItemsCount);
            Items.ForEach(t =>
            {
                buffer.Push(t.ItemHead, false);
                buffer.Push(t.TransportSize);
                buffer.Push(t.Length, false);
                buffer.Push(t.DB, false);
                buffer.Push(t.Area);
                buffer.Push(t.Address, false);
            });
        }
    }
}
