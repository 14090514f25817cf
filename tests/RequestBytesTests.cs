#region using

using System;
using System.Collections.Generic;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks;
using Telvelin.PLC.Driver.Simenss.Protocol.Negotiate;
using Telvelin.PLC.Driver.Simenss.Protocol.ReadData;
using Xunit;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Tests
{
    /// <summary>
    /// The S7 bytes of each request, as ../shared/s7-wire.md shows them. The stand-in also answers
    /// some wrong requests (a follow-up with the first request's method, say), so these are checked
    /// here byte for byte.
    /// </summary>
    public class RequestBytesTests
    {
        private static void AssertBytes(string wire, IBuildRequest request)
        {
            request.Build();
            var buffer = request.GetBuffer();
            var bytes = buffer.PopBytes(buffer.WriteIndex - buffer.ReadIndex);
            Assert.Equal(wire.Replace(" ", ""), Convert.ToHexString(bytes));
        }

        [Fact]
        public void RequestsEncodeAsOnTheWire()
        {
            AssertBytes("32 01 00 00 00 00 00 08 00 00 F0 00 00 01 00 01 03 C0",
                new NegotiateRequest { PduRequestLength = 960 });
            AssertBytes("32 01 00 00 00 00 00 1A 00 00 04 02 12 0A 10 02 00 03 00 01 84 00 00 08 " +
                        "12 0A 10 02 00 04 00 02 84 00 00 00",
                new ReadRequest
                {
                    ListItems = new List<DataItem>
                    {
                        new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = 1, Start = 1, Length = 3 },
                        new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = 2, Start = 0, Length = 4 }
                    }
                });
            AssertBytes("32 07 00 00 00 00 00 08 00 04 00 01 12 04 11 43 01 00 0A 00 00 00",
                new ListBlocksRequest());
            AssertBytes("32 07 00 00 00 00 00 08 00 06 00 01 12 04 11 43 02 00 FF 09 00 02 30 41",
                new DataBlockOfTypeRequest { BlockType = BlockType.DB });
            AssertBytes("32 07 00 00 00 00 00 0C 00 04 00 01 12 08 12 43 02 00 00 00 00 00 0A 00 00 00",
                new DataBlockOfTypeRequest { BlockType = BlockType.DB, First = false });
            AssertBytes("32 07 00 00 00 00 00 08 00 0C 00 01 12 04 11 43 03 00 FF 09 00 08 30 41 30 30 30 30 31 41",
                new DataBlockInfoRequest { BlockType = BlockType.DB, DB = 1 });
        }
    }
}
