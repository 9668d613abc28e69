/*
 * Reads and edits the Windows hosts file on top of EntryFileParser. A line with at least two
 * fields becomes a HostEntry, and any other line stays as text. Format writes entries through
 * ToLine, so only edited entries lose their original spacing.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The Windows hosts file (System32\drivers\etc\hosts).
    /// </summary>
    public class HostsFileParser : EntryFileParser<HostEntry>, IHostsFileParser
    {
        public HostsFileParser() : this(Path.Combine(OperatingSystemUtility.WindowsDirectory, "System32", "drivers", "etc", "hosts"))
        {
        }

        public HostsFileParser(string filePath) : base(filePath)
        {
        }

        public void WriteEntry(string ipAddress, string host)
        {
            WriteEntry(new HostEntry(ipAddress, host));
        }

        public void WriteEntry(string ipAddress, string host, string message)
        {
            WriteEntry(new HostEntry(ipAddress, host, message));
        }

        /// <summary>
        /// Every line: <see cref="HostEntry"/> for entries, <see cref="HostFileTextLine"/> for the others.
        /// </summary>
        public IEnumerable<IHostFileLine> GetEntries()
        {
            // Entries already implement IHostFileLine, and comment or blank text is wrapped.
            return AllLines.Select(l => l as IHostFileLine ?? new HostFileTextLine((string)l)).ToList();
        }

        public IEnumerable<HostEntry> GetHostsFileEntries()
        {
            return EntryList;
        }

        public IHostFileLine GetHostEntryFromLine(string line)
        {
            return (IHostFileLine)Parse(line) ?? new HostFileTextLine(line);
        }

        public void UpdateOrAddEntry(HostEntry entry)
        {
            // Matches on IpAddress with case-sensitive equality and takes only the first match.
            var existing = EntryList.FirstOrDefault(e => e.IpAddress == entry.IpAddress);
            if (existing == null)
            {
                WriteEntry(entry);
                return;
            }

            // Edits the stored object in place, so Save sees its Format differ from the parsed
            // text and rewrites just that line.
            existing.HostName = entry.HostName;
            existing.Comment = entry.Comment;
        }

        public HostEntry FindByHostName(string hostName)
        {
            return EntryList.FirstOrDefault(e => string.Equals(e.HostName, hostName, StringComparison.OrdinalIgnoreCase));
        }

        protected override HostEntry Parse(string line)
        {
            var fields = SplitLine(line, out var comment);
            return fields.Length < 2 ? null : new HostEntry(fields[0], string.Join(" ", fields.Skip(1)), comment);
        }

        protected override string Format(HostEntry entry)
        {
            return entry.ToLine();
        }
    }
}
