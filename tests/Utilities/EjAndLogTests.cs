/*
 * Starts the EJ UDP listener on a free port and sends it a 100-byte datagram and a 128-byte
 * record; only the record ends up in the single .dat file. It then checks that the log file
 * appender writes the day's file under log_dir.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DalveRio.Pos.Utilities.EjLogging;
using DalveRio.Pos.Utilities.Logging;
using log4net;
using log4net.Config;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class EjAndLogTests
    {
        public EjAndLogTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void EjDatagramsOfOneRecordAreCollectedInADataFile()
        {
            var listener = EjUdpListenerProcess.Instance;
            listener.LogFolder = UtilitiesEnvironment.NewFolder();
            // Port is a short, so a free port below 32768 is looked for.
            for (listener.Port = (short)new Random().Next(20000, 30000); ; listener.Port++)
            {
                // Binding and closing a UdpClient probes the port; a SocketException means the
                // port is taken, so the next one is tried.
                try { new UdpClient(listener.Port).Close(); break; }
                catch (SocketException) { }
            }
            listener.Run();
            string file;
            try
            {
                using (var sender = new UdpClient())
                {
                    // This 100-byte datagram is not written: the file ends up holding only the 128
                    // bytes of the second send.
                    sender.Send(new byte[100], 100, new IPEndPoint(IPAddress.Loopback, listener.Port));
                    var record = Enumerable.Range(0, 128).Select(i => (byte)i).ToArray();
                    sender.Send(record, record.Length, new IPEndPoint(IPAddress.Loopback, listener.Port));
                }

                // Single fails if the listener created no file or more than one.
                file = Directory.GetFiles(listener.LogFolder, "*.dat").Single();
                // The datagrams arrive asynchronously, so this waits up to five seconds for the
                // full 128 bytes.
                for (var i = 0; i < 50 && new FileInfo(file).Length < 128; i++)
                    Thread.Sleep(100);
            }
            finally
            {
                // Shutting down in finally stops the singleton listener from holding the port for
                // later tests.
                listener.ShutDown();
            }

            var bytes = File.ReadAllBytes(file);
            Assert.Equal(128, bytes.Length);
            Assert.Equal(127, bytes[127]);
        }

        [Fact]
        public void AppenderWritesTheDaysFileUnderTheLogFolder()
        {
            DalveRioLogFileAppender.Init("utl");
            // A fresh, uniquely named repository keeps this configuration apart from any other
            // log4net setup.
            var repository = LogManager.CreateRepository(Guid.NewGuid().ToString());
            BasicConfigurator.Configure(repository, new DalveRioLogFileAppender());
            LogManager.GetLogger(repository.Name, "test").Warn("disk almost full");

            // The file is named by the local date with the extension given to Init, and the
            // warning is written with a %W tag.
            var file = Path.Combine(UtilitiesEnvironment.DalveRioPath, "log_dir", $"{DateTime.Now:yyyyMMdd}.utl");
            Assert.Contains("%W", File.ReadAllText(file));
            Assert.Contains("disk almost full", File.ReadAllText(file));
        }
    }
}
