/*
 * Turns services file lines into ServiceEntry objects through Parse and writes them back through
 * Format, which uses ServiceEntry.ToString. The base EntryFileParser keeps the parsed entries in
 * EntryList, which Entries and FindServicePort read. AppendEntryToServicesFile instead writes one
 * formatted line straight to the file.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The Windows services file (System32\drivers\etc\services): "name port/tcp|udp [aliases] [# comment]".
    /// </summary>
    public class ServicesFileParser : EntryFileParser<ServiceEntry>, IServicesFileParser
    {
        public ServicesFileParser() : this(Path.Combine(OperatingSystemUtility.WindowsDirectory, "System32", "drivers", "etc", "services"))
        {
        }

        public ServicesFileParser(string filePath) : base(filePath)
        {
        }

        public IEnumerable<ServiceEntry> Entries => EntryList;

        public int FindServicePort(string serviceName)
        {
            // The first entry whose name matches without regard to case wins, so a duplicate name
            // further down is never returned; 0 when no entry matches.
            return EntryList.FirstOrDefault(e => string.Equals(e.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase))?.Port ?? 0;
        }

        public void WriteEntry(string service, int port, TransportType transportType)
        {
            WriteEntry(new ServiceEntry(service, port, transportType, null));
        }

        public void WriteEntry(string service, int port, TransportType transportType, string message)
        {
            WriteEntry(new ServiceEntry(service, port, transportType, message));
        }

        public void AppendEntryToServicesFile(ServiceEntry entry)
        {
            // Adds the formatted line to the end of FilePath without touching EntryList, so
            // Entries does not include the appended entry.
            File.AppendAllText(FilePath, entry + "\r\n");
        }

        public ServiceEntry GetServiceEntryFromLine(string line)
        {
            return Parse(line);
        }

        protected override ServiceEntry Parse(string line)
        {
            var fields = SplitLine(line, out var comment);
            var portAndTransport = fields.Length < 2 ? new string[0] : fields[1].Split('/');
            // A second field of 7/udp gives port 7 and Udp; fewer than two fields, a port field
            // without exactly one slash, a non-numeric port or an unknown transport gives null.
            if (portAndTransport.Length != 2 || !int.TryParse(portAndTransport[0], out var port)
                || !Enum.TryParse(portAndTransport[1], true, out TransportType transport))
            {
                return null;
            }

            return new ServiceEntry(fields[0], port, transport, comment);
        }

        protected override string Format(ServiceEntry entry)
        {
            return entry.ToString();
        }
    }
}
