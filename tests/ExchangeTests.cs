#region using

using System.Collections.Generic;
using System.Linq;
using Telvelin.PLC.Driver.Simenss.Example;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks;
using Telvelin.PLC.Driver.Simenss.Protocol.Negotiate;
using Telvelin.PLC.Driver.Simenss.Protocol.ReadData;
using Xunit;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Tests
{
    /// <summary>
    /// Each job of the library through IsoSender against the controller stand-in.
    /// </summary>
    [Collection("plc")]
    public class ExchangeTests
    {
        private readonly PlcFixture _plc;

        public ExchangeTests(PlcFixture plc)
        {
            _plc = plc;
        }

        [Fact]
        public void NegotiateGrantsTheAskedPduLength()
        {
            var sender = _plc.StartSender();
            var response = sender.Send<NegotiateRequest, NegotiateResponse>(new NegotiateRequest { PduRequestLength = 960 });
            sender.Stop();

            Assert.Equal(0, response.Header.ErrorClass);
            Assert.Equal(960, response.Params.PduLength);
        }

        [Fact]
        public void ReadGivesEachItemItsBytesAndAMissingDbNone()
        {
            var sender = _plc.StartSender();
            var response = sender.Send<ReadRequest, ReadResponse>(new ReadRequest
            {
                ListItems = new List<DataItem>
                {
                    // Odd length, not last: the controller pads it.
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = 1, Start = 1, Length = 3 },
                    // Bit 1 of byte 1.
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Bit, Db = 1, Start = 9, Length = 1 },
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = 999, Start = 0, Length = 2 },
                    // Odd length, last: no pad byte follows.
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = 2, Start = 0, Length = 3 }
                }
            });
            sender.Stop();

            var items = response.DataItems;
            Assert.Equal(4, items.Count);
            Assert.Equal(new byte[] { 0x02, 0x03, 0x04 }, items[0].Data);
            Assert.Equal(new byte[] { 0x01 }, items[1].Data);
            Assert.Equal(ResultCode.ItemNotAvailable, (ResultCode)items[2].ReturnCode);
            Assert.Empty(items[2].Data);
            Assert.Equal(ResultCode.OKFF, (ResultCode)items[3].ReturnCode);
            Assert.Equal(PlcFixture.Db2.Take(3), items[3].Data);
        }

        [Fact]
        public void ListBlocksCountsTheServedDbs()
        {
            var sender = _plc.StartSender();
            var response = sender.Send<ListBlocksRequest, ListBlocksResponse>(new ListBlocksRequest());
            sender.Stop();

            Assert.Equal(7, response.Data.Items.Length);
            foreach (var item in response.Data.Items)
                Assert.Equal(item.Type == BlockType.DB ? PlcFixture.DbCount : 0, item.Count);
        }

        [Fact]
        public void BlocksOfATypeFollowUpUntilTheLastPart()
        {
            var sender = _plc.StartSender();
            var dbs = Program.ListBlocksOfType(sender, BlockType.DB);
            var fbs = Program.ListBlocksOfType(sender, BlockType.FB);
            sender.Stop();

            Assert.Equal(Enumerable.Range(1, PlcFixture.DbCount).Select(t => (ushort)t), dbs);
            Assert.Empty(fbs);
        }

        [Fact]
        public void BlockInfoDescribesADbAndRefusesAnUnknownOne()
        {
            var sender = _plc.StartSender();
            var db1 = sender.Send<DataBlockInfoRequest, DataBlockInfoResponse>(
                new DataBlockInfoRequest { BlockType = BlockType.DB, DB = 1 });
            var db999 = sender.Send<DataBlockInfoRequest, DataBlockInfoResponse>(
                new DataBlockInfoRequest { BlockType = BlockType.DB, DB = 999 });
            sender.Stop();

            Assert.Equal(ResultCode.OK, db1.Params.ErrorCode);
            Assert.Equal(1, db1.Data.BlkNumber);
            Assert.Equal(BlockLangType.DB, db1.Data.BlkLang);
            Assert.Equal(SubBlockType.DB, db1.Data.SubBlkType);
            Assert.Equal(PlcFixture.Db1.Length, db1.Data.Mc7Len);
            Assert.Equal(ResultCode.ItemNotAvailable1, db999.Params.ErrorCode);
        }
    }
}
