using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;

namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// Loads and Provides access more advanced utitlities to manage the host file.
    /// </summary>
    public interface IHostsFileParser
    {
        /// <summary>
        /// Loads the host file from local file system.
        /// </summary>
        void Load();

        /// <summary>
        /// Loads the host file from a stream.
        /// </summary>
        void Load(Stream stream);

        /// <summary>
        /// Saves the host file to the original location on the local file system.
        /// </summary>
        void Save();

        /// <summary>
        /// Saves the host file to a stream.
        /// </summary>
        void Save(Stream stream);
        /// <summary>
        /// Write a comment line to hosts file.
        /// </summary>
        void WriteComment(string message);
        /// <summary>
        /// Writes a hosts entry into the host file.
        /// </summary>
        void WriteEntry(string ipAddress, string host);

        /// <summary>
        /// Writes a hosts entry into the host file.
        /// </summary>
        void WriteEntry(string ipAddress, string host, string message);
        /// <summary>
        /// Writes a hosts entry into the host file.
        /// </summary>
        void WriteEntry(HostEntry entry);
        /// <summary>
        /// Write line to host file. (Can be a comment or entry)
        /// </summary>
        void WriteLine(string line);
        /// <summary>
        /// Removes all entries by destroying the underlying host file and creating a new one.
        /// </summary>
        void Clear();
        /// <summary>
        /// Returns host entries.
        /// </summary>
        IEnumerable<IHostFileLine> GetEntries();
        /// <summary>
        /// Parses fragment and returns a host entry.
        /// </summary>
        IHostFileLine GetHostEntryFromLine(string line);

        /// <summary>
        /// Updates or appends the entry based on IP Address
        /// </summary>
        /// <param name="entry">Entry to be updated or appended</param>
        void UpdateOrAddEntry(HostEntry entry);

        /// <summary>
        /// Finds a specific host
        /// </summary>
        /// <param name="hostName">Name of the host</param>
        HostEntry FindByHostName(string hostName);

    }
}
