using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration.TerminalImpl;
using DalveRio.Pos.Utilities;
using DalveRio.Stubs.EnterpriseServer;
using Microsoft.Win32;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class ImagesTests
    {
        static ImagesTests()
        {
            // Mono keeps the registry in files; this run writes its own.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N")));
            }
        }

        [Fact]
        public void MenuImageIsDownloadedOnceThenServedFromTheCache()
        {
            var root = Path.Combine(Path.GetTempPath(), "images-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "server", "Images"));
            File.WriteAllBytes(Path.Combine(root, "server", "Images", "42.jpg"), new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue("DalveRioPath", Path.Combine(root, "client"), RegistryValueKind.String);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new EnterpriseServer(port, Path.Combine(root, "server"), "store", "secret"))
            {
                server.Start();
                var attributes = new TerminalInstanceAttributes { ApiServer = "127.0.0.1:" + port, StoreCredentialUsername = "store", StoreCredenitalPassword = "secret" };
                var provider = new ImagesConfigurationProvider(attributes);

                var image = provider.FindImage(42);
                Assert.Equal(Path.Combine(root, "client", "pos_exe", "ImageLibrary", "42.jpg"), image.FilePath);
                Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 2, 3 }, File.ReadAllBytes(image.FilePath));

                File.Delete(Path.Combine(root, "server", "Images", "42.jpg"));
                Assert.Equal(image.FilePath, provider.FindImage(42).FilePath);
                Assert.Null(provider.FindImage(43));

                attributes.StoreCredenitalPassword = "wrong";
                Assert.Contains("Invalid credentials", Assert.ThrowsAny<Exception>(() => provider.FindImage(44)).Message);
            }
            Directory.Delete(root, true);
        }
    }
}
