#region using

using System;
using System.Collections.Generic;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Telvelin.PLC.Driver.Simenss.Protocol.ListBlocks;
using Telvelin.PLC.Driver.Simenss.Protocol.Negotiate;
using Telvelin.PLC.Driver.Simenss.Protocol.ReadData;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Example
{
    /// <summary>
    /// Runs each exchange of the library once against a controller and prints one fact a line.
    /// Arguments: host port db start length.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("usage: host port db start length");
                return 1;
            }
            var db = ushort.Parse(args[2]);
            var start = int.Parse(args[3]);
            var length = ushort.Parse(args[4]);
            var sender = new IsoSender
            {
                Host = args[0], Port = int.Parse(args[1]), ConnectionType = ConnectionType.PG, Rack = 0, Slot = 2
            };
            sender.Start();

            var negotiate = sender.Send<NegotiateRequest, NegotiateResponse>(new NegotiateRequest { PduRequestLength = 480 });
            Console.WriteLine("PDU length: " + negotiate.Params.PduLength);

            var blocks = sender.Send<ListBlocksRequest, ListBlocksResponse>(new ListBlocksRequest());
            foreach (var item in blocks.Data.Items)
                Console.WriteLine("Blocks " + item.Type + ": " + item.Count);

            var numbers = ListBlocksOfType(sender, BlockType.DB);
            Console.WriteLine("DB blocks: " + numbers.Count + ": " + string.Join(" ", numbers));

            var info = sender.Send<DataBlockInfoRequest, DataBlockInfoResponse>(
                new DataBlockInfoRequest { BlockType = BlockType.DB, DB = db });
            if (info.Params.ErrorCode != ResultCode.OK)
                Console.WriteLine("DB" + db + " info: " + info.Params.ErrorCode);
            else
                Console.WriteLine("DB" + info.Data.BlkNumber + " info: language " + info.Data.BlkLang +
                                  ", MC7 length " + info.Data.Mc7Len + ", load memory " + info.Data.LenLoadMem +
                                  ", code date " + info.Data.CodeDateTime.ToString("yyyy-MM-dd HH:mm:ss"));

            var read = sender.Send<ReadRequest, ReadResponse>(new ReadRequest
            {
                ListItems = new List<DataItem>
                {
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Byte, Db = db, Start = start, Length = length },
                    new DataItem { AreaType = AreaType.DB, DataType = DataType.Bit, Db = db, Start = start * 8, Length = 1 }
                }
            });
            Console.WriteLine("DB" + db + " bytes " + start + ".." + (start + length - 1) + ": " +
                              (ResultCode)read.DataItems[0].ReturnCode + " " + Convert.ToHexString(read.DataItems[0].Data));
            Console.WriteLine("DB" + db + " bit " + start + ".0: " +
                              (ResultCode)read.DataItems[1].ReturnCode + " " + Convert.ToHexString(read.DataItems[1].Data));

            sender.Stop();
            return 0;
        }

        /// <summary>
        /// The numbers of all blocks of one type: the first request, then follow-ups with the
        /// reply's sequence while the reply says more data follows.
        /// </summary>
        public static List<ushort> ListBlocksOfType(IIsoSender sender, BlockType blockType)
        {
            var numbers = new List<ushort>();
            var request = new DataBlockOfTypeRequest { BlockType = blockType };
            while (true)
            {
                var response = sender.Send<DataBlockOfTypeRequest, DataBlockOfTypeResponse>(request);
                foreach (var item in response.Data.Items)
                    numbers.Add(item.BlockNum);
                if (response.Params.LastDataUnit == 0)
                    return numbers;
                request.First = false;
                request.Seq = response.Params.Seq;
            }
        }
    }
}
