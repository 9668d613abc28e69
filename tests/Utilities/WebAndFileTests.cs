/*
 * Tests RestRequestFactory clients paging through a list against a local HttpListener, with basic
 * authentication and an If-Modified-Since header. It also tests ManifestZipExtractionTool, which
 * raises an event per extracted file and keeps or replaces existing files by its overwrite flag.
 * The last test reads the day's event log entries and escapes a message for CSV.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Logging;
using DalveRio.Pos.Utilities.Web;
using Newtonsoft.Json;
using RestSharp;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class WebAndFileTests
    {
        public WebAndFileTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void ListsArePagedWithBasicAuthAndALastModifiedHeader()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped so
            // HttpListener can take that port.
            var listenerSocket = new TcpListener(IPAddress.Loopback, 0);
            listenerSocket.Start();
            var port = ((IPEndPoint)listenerSocket.LocalEndpoint).Port;
            listenerSocket.Stop();
            var seen = new List<string>();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://127.0.0.1:{port}/");
                server.Start();
                // The background loop answers each request: pages 1 and 2 return two items and
                // later pages return one. It records the path, page, Authorization header and
                // If-Modified-Since header of each request.
                Task.Run(() =>
                {
                    while (server.IsListening)
                    {
                        var context = server.GetContext();
                        var page = int.Parse(context.Request.QueryString["pageNumber"]);
                        seen.Add($"{context.Request.Url.AbsolutePath} {page} {context.Request.Headers["Authorization"]} {context.Request.Headers["If-Modified-Since"]}");
                        var body = Encoding.UTF8.GetBytes(page < 3 ? "[1,2]" : "[3]");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                // The base URL carries "/Api", so the "Items" resource is requested at /Api/Items.
                var client = RestRequestFactory.CreateClient($"http://127.0.0.1:{port}/Api", "user", "pwd");
                var request = RestRequestFactory.CreateRequest(Method.GET, "Items");
                // The header is sent in the HTTP date form, here "Fri, 01 Mar 2024 10:30:00 GMT".
                request.AddLastModified(new DateTime(2024, 3, 1, 10, 30, 0, DateTimeKind.Utc));
                var pageNumber = 1;
                request.AddParameter("pageNumber", pageNumber);
                request.AddParameter("pageSize", 2);
                var items = new List<int>();
                List<int> fetched;
                // Trace: page 1 gives [1,2], page 2 gives [1,2], page 3 gives [3]. A count below 2
                // ends the loop after three requests, so the items are 1,2,1,2,3.
                do
                {
                    fetched = JsonConvert.DeserializeObject<List<int>>(client.Execute(request).Content);
                    items.AddRange(fetched);
                    // The same request object is reused; its first parameter is set to the next
                    // page number before the next call.
                    request.Parameters[0].Value = ++pageNumber;
                } while (fetched.Count == 2 && pageNumber < 10);

                Assert.Equal(new[] { 1, 2, 1, 2, 3 }, items);
                var auth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:pwd"));
                Assert.Equal(Enumerable.Range(1, 3).Select(p => $"/Api/Items {p} {auth} Fri, 01 Mar 2024 10:30:00 GMT"), seen);
                // A client made without credentials has no authenticator.
                Assert.Null(new RestClientFactory().Create("http://127.0.0.1/").Authenticator);
                Assert.Equal(Method.POST, new RestRequestFactory().Create(Method.POST, "Devices").Method);
                server.Stop();
            }
        }

        [Fact]
        public void ClientZipIsExtractedWithAnEventPerFile()
        {
            var folder = UtilitiesEnvironment.NewFolder();
            var zip = Path.Combine(folder, "Client.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                // The entries use a forward slash, a backslash and no folder, so nested paths of
                // both separator styles and a root file are all extracted.
                foreach (var name in new[] { "POS_EXE/pos.dat", "Programs\\tool.exe", "readme.txt" })
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                        writer.Write("new " + name);
            }

            var target = Path.Combine(folder, "CurrentVersion");
            Directory.CreateDirectory(target);
            // An existing readme lets the test check that it is kept when not overwriting.
            File.WriteAllText(Path.Combine(target, "readme.txt"), "old");
            var events = new List<string>();
            var keep = new ManifestZipExtractionTool(zip, target, false);
            keep.OnFileChange += events.Add;
            keep.Extract();
            // With overwrite false, only the two new files raise events, and they report the entry
            // names as stored in the zip.
            Assert.Equal(new[] { "POS_EXE/pos.dat", "Programs\\tool.exe" }, events);
            Assert.Equal("old", File.ReadAllText(Path.Combine(target, "readme.txt")));
            // The backslash entry is written into a Programs subfolder.
            Assert.Equal("new Programs\\tool.exe", File.ReadAllText(Path.Combine(target, "Programs", "tool.exe")));

            events.Clear();
            var overwrite = new ManifestZipExtractionTool(zip, target, true);
            overwrite.OnFileChange += events.Add;
            overwrite.Extract();
            // With overwrite true, all three entries raise events and the readme is replaced.
            Assert.Equal(3, events.Count);
            Assert.Equal("new readme.txt", File.ReadAllText(Path.Combine(target, "readme.txt")));
        }

        [Fact]
        public void EventLogEntriesOfTheDayAreReadForCsvExport()
        {
            // Registers the event sources, including one named after the proxy service, which the
            // next write needs.
            DalveRioEventLogger.CreateClientDeviceEventSources();
            Assert.True(EventLog.SourceExists(ServicesTool.RevelationSmuProxyServicesName));
            // The message holds quotes and a comma so that the CSV escaping below has both to
            // handle.
            EventLog.WriteEntry(ServicesTool.RevelationSmuProxyServicesName, "Queue \"ej\" full, retrying", EventLogEntryType.Warning, 103);

            var log = EventLogReader.AvailableLogs().Single(l => l.LogName == DalveRioEventLogger.LogName);
            // The filter keeps only entries written on today's date.
            var entries = new EventLogReader(log).Read(new EventLogFilter { WrittenDate = DateTime.Now.Date }).ToList();
            var entry = entries.Single(e => e.EventId == 103);
            Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
            Assert.Equal(ServicesTool.RevelationSmuProxyServicesName, entry.Source);
            // Escaping wraps the message in quotes and doubles each inner quote.
            Assert.Equal("\"Queue \"\"ej\"\" full, retrying\"", entry.Message.ToEscapedCsv());
            // Filtering on yesterday finds nothing, since the entry was written today.
            Assert.Empty(new EventLogReader(log).Read(new EventLogFilter { WrittenDate = DateTime.Now.Date.AddDays(-1) }));
        }
    }
}
