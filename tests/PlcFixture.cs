#region using

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Telvelin.PLC.Driver.Simenss.Protocol.Common;
using Xunit;

#endregion using

namespace Telvelin.PLC.Driver.Simenss.Tests
{
    /// <summary>
    /// Starts the controller stand-in (stubs/plc) on a free loopback port, serving DB1, DB2 and
    /// DBs 3 to 300 of one zero byte, and ends it after the tests.
    /// </summary>
    public class PlcFixture : IDisposable
    {
        public static readonly byte[] Db1 = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A };
        public static readonly byte[] Db2 = { 0x02, 0x02, 0x03, 0x04, 0x05 };
        public const int DbCount = 300;

        private readonly Process _plc;

        public int Port { get; }

        public PlcFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "plc", "plc.js")))
                dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("node")
            {
                WorkingDirectory = Path.Combine(dir, "stubs", "plc"),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.ArgumentList.Add("plc.js");
            start.ArgumentList.Add(Port.ToString());
            start.ArgumentList.Add("1:" + Convert.ToHexString(Db1));
            start.ArgumentList.Add("2:" + Convert.ToHexString(Db2));
            for (var db = 3; db <= DbCount; db++)
                start.ArgumentList.Add(db + ":00");
            _plc = Process.Start(start);
            if (_plc.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("stand-in did not start: " + _plc.StandardError.ReadToEnd());
        }

        public IsoSender StartSender()
        {
            var sender = new IsoSender { Host = "127.0.0.1", Port = Port, ConnectionType = ConnectionType.PG, Slot = 2 };
            sender.Start();
            return sender;
        }

        public void Dispose()
        {
            _plc.Kill();
            _plc.WaitForExit();
        }
    }

    [CollectionDefinition("plc")]
    public class PlcCollection : ICollectionFixture<PlcFixture>
    {
    }
}
