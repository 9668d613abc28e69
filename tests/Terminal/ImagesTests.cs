/*
 * Checks that ImagesConfigurationProvider fetches a menu image from a locally started
 * EnterpriseServer into the client's ImageLibrary folder. Later requests are then answered from
 * that copy, even after the server's own file is gone. The server, the connect settings and the
 * sample cook files are all set up before the terminal attributes are read, because those
 * attributes carry the connection the provider uses.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration.TerminalImpl;
using DalveRio.Tests.Utilities;
using DalveRio.Stubs.EnterpriseServer;
using DalveRio.TWS.ConnectManagement;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class ImagesTests
    {
        [Fact]
        public void MenuImageIsDownloadedOnceThenServedFromTheCache()
        {
            // The run's registry holds DalveRioPath (the client); the stand-in serves its own folder.
            UtilitiesEnvironment.Ensure();
            var data = UtilitiesEnvironment.NewFolder();
            Directory.CreateDirectory(Path.Combine(data, "Images"));
            File.WriteAllBytes(Path.Combine(data, "Images", "42.jpg"), new byte[] { 0xFF, 0xD8, 1, 2, 3 });

            // Binding to port 0 lets the system pick a free port, and stopping the listener
            // releases that port for the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new EnterpriseServer(port, data, "store", "secret"))
            {
                server.Start();
                // The terminal's attributes carry the device's connection settings.
                new ConnectManager().SetConnectSettings("127.0.0.1:" + port, false, "store", "secret");
                // The sample cook files under POS_DB supply the terminal instance that is read on
                // the next line.
                CookFiles.SampleCookFiles.Write(Path.Combine(UtilitiesEnvironment.DalveRioPath, "POS_DB"));
                var attributes = new TerminalCookFileConfigurationProvider().GetTerminalInstanceAttributes(1, 1, 1);
                var provider = new ImagesConfigurationProvider(attributes);

                var image = provider.FindImage(42);
                Assert.Equal(Path.Combine(UtilitiesEnvironment.DalveRioPath, "pos_exe", "ImageLibrary", "42.jpg"), image.FilePath);
                Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 2, 3 }, File.ReadAllBytes(image.FilePath));

                File.Delete(Path.Combine(data, "Images", "42.jpg"));
                // With the server's copy deleted, a second request for 42 still returns the cached
                // path, so no new download is needed.
                Assert.Equal(image.FilePath, provider.FindImage(42).FilePath);
                // An image the server does not have yields null.
                Assert.Null(provider.FindImage(43));

                // A wrong password, changed only on the attributes, makes the next download fail
                // with an Invalid credentials message. Image 44 is not cached, so the request does
                // reach the server.
                attributes.StoreCredenitalPassword = "wrong";
                Assert.Contains("Invalid credentials", Assert.ThrowsAny<Exception>(() => provider.FindImage(44)).Message);
            }
        }
    }
}
