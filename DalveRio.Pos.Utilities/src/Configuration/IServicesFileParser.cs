/*
 * Edits a services-style file of service name, port and transport entries. Load and Save work
 * either with no argument or with a given stream. Entries exposes the parsed entries, and the
 * Write methods add entries, comments or raw lines. GetServiceEntryFromLine turns one text line
 * into an entry.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net;

    public interface IServicesFileParser
    {
        void Load();

        void Load(Stream stream);

        void Save();

        void Save(Stream stream);

        IEnumerable<ServiceEntry> Entries { get; }

        /// <returns>The port a service is loaded on. Returns 0 if service was not found.</returns>
        int FindServicePort(string serviceName);

        void WriteComment(string message);

        void WriteEntry(string service, int port, TransportType transportType);

        void WriteEntry(string service, int port, TransportType transportType, string message);

        void WriteEntry(ServiceEntry entry);

        void WriteLine(string line);

        void Clear();

        void AppendEntryToServicesFile(ServiceEntry entry);
        ServiceEntry GetServiceEntryFromLine(string line);
    }
}
