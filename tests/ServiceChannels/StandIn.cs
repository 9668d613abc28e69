using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DalveRio.Stubs.EnterpriseServer;

namespace DalveRio.Tests.ServiceChannels
{
    /// <summary>
    /// The stand-in enterprise server on a free 127.0.0.1 port over a temporary data folder.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string User = "tws", Password = "secret";
        public readonly string Data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly EnterpriseServer _server;

        public StandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Host = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Directory.CreateDirectory(Data);
            _server = new EnterpriseServer(int.Parse(Host.Split(':')[1]), Data, User, Password);
            _server.Start();
        }

        /// <summary>Address and port without a scheme, as the clients take their webServer.</summary>
        public string Host { get; }

        public string Url => "http://" + Host;

        /// <summary>Writes a data file (JSON may use single quotes).</summary>
        public void Put(string path, string content)
        {
            var file = Path.Combine(Data, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}
