namespace DalveRio.Pos.Utilities.Configuration
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// A line-based system file (hosts, services) of entries, comments and blank lines. Lines are
    /// kept in order; an entry line that was not changed is written back exactly as read.
    /// </summary>
    public abstract class EntryFileParser<TEntry> where TEntry : class
    {
        private readonly List<FileLine> _lines = new List<FileLine>();

        protected EntryFileParser(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }

        public void Load()
        {
            using (var stream = File.OpenRead(FilePath))
            {
                Load(stream);
            }
        }

        public void Load(Stream stream)
        {
            _lines.Clear();
            using (var reader = new StreamReader(stream, Encoding.UTF8, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    WriteLine(line);
                }
            }
        }

        public void Save()
        {
            using (var stream = File.Create(FilePath))
            {
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {
            var text = new StringBuilder();
            foreach (var line in _lines)
            {
                text.Append(line.Entry == null || Format(line.Entry) == line.Parsed ? line.Text : Format(line.Entry)).Append("\r\n");
            }

            var bytes = Encoding.UTF8.GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void WriteComment(string message)
        {
            WriteLine($"# {message}");
        }

        public void WriteEntry(TEntry entry)
        {
            _lines.Add(new FileLine { Entry = entry });
        }

        /// <summary>
        /// Adds a line as read from a file: an entry when it parses as one.
        /// </summary>
        public void WriteLine(string line)
        {
            var entry = Parse(line);
            _lines.Add(new FileLine { Text = line, Entry = entry, Parsed = entry == null ? null : Format(entry) });
        }

        /// <summary>
        /// Removes every line and empties the file.
        /// </summary>
        public void Clear()
        {
            _lines.Clear();
            if (FilePath != null && File.Exists(FilePath))
            {
                File.WriteAllText(FilePath, string.Empty);
            }
        }

        /// <summary>
        /// The entries themselves, in file order; changes to them are written by Save.
        /// </summary>
        protected IEnumerable<TEntry> EntryList => _lines.Where(l => l.Entry != null).Select(l => l.Entry);

        protected IEnumerable<object> AllLines => _lines.Select(l => (object)l.Entry ?? l.Text);

        /// <returns>The entry, or null when the line is a comment, blank or not understood.</returns>
        protected abstract TEntry Parse(string line);

        protected abstract string Format(TEntry entry);

        /// <summary>
        /// Splits "fields # comment" into the fields and the trimmed comment (null when none).
        /// </summary>
        protected static string[] SplitLine(string line, out string comment)
        {
            var hash = line.IndexOf('#');
            comment = hash < 0 ? null : line.Substring(hash + 1).Trim();
            var fields = (hash < 0 ? line : line.Substring(0, hash)).Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            return fields;
        }

        private class FileLine
        {
            public string Text;
            public TEntry Entry;
            public string Parsed;
        }
    }
}
