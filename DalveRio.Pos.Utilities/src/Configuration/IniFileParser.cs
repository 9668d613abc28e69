namespace DalveRio.Pos.Utilities.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Reads and edits Windows-style INI text in memory: [sections], key=value lines, and comment
    /// (; or #) and blank lines, which are kept in place when saved. Section and key names compare
    /// without regard to case; keys before the first section belong to the section "".
    /// </summary>
    public class IniFileParser : IIniFileParser
    {
        private readonly List<IniSection> _sections = new List<IniSection>();

        public IniFileParser()
        {
        }

        /// <summary>
        /// Reads the file when it exists; <see cref="Save()"/> writes back to it.
        /// </summary>
        public IniFileParser(string filePath)
        {
            FilePath = filePath;
            if (File.Exists(filePath))
            {
                Load(filePath);
            }
        }

        public IniFileParser(byte[] fileBytes)
        {
            Load(fileBytes);
        }

        /// <summary>
        /// The file last loaded from or given to the constructor.
        /// </summary>
        public string FilePath { get; protected set; }

        public void Load(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true))
            {
                LoadFileContent(reader.ReadToEnd());
            }
        }

        public void Load(byte[] fileBytes)
        {
            Load(new MemoryStream(fileBytes));
        }

        public void Load(string filePath)
        {
            FilePath = filePath;
            using (var stream = File.OpenRead(filePath))
            {
                Load(stream);
            }
        }

        public void LoadFileContent(string content)
        {
            Clear();
            var section = GetOrAddSection(string.Empty);
            foreach (var rawLine in content.Replace("\r\n", "\n").Split('\n'))
            {
                var line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = GetOrAddSection(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }

                var equals = line.IndexOf('=');
                if (line.StartsWith(";") || line.StartsWith("#") || equals <= 0)
                {
                    section.Lines.Add(new IniLine { Text = rawLine });
                }
                else
                {
                    section.Lines.Add(new IniLine { Key = line.Substring(0, equals).Trim(), Value = line.Substring(equals + 1).Trim() });
                }
            }

            // The split leaves one empty line after a final line break; Save writes it back.
            var last = _sections.Last().Lines;
            if (last.Count > 0 && last[last.Count - 1].Key == null && last[last.Count - 1].Text.Length == 0)
            {
                last.RemoveAt(last.Count - 1);
            }
        }

        /// <summary>
        /// Writes back to <see cref="FilePath"/>.
        /// </summary>
        public void Save()
        {
            Save(FilePath);
        }

        public void Save(Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes(GetIni());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Save(string filePath)
        {
            File.WriteAllText(filePath, GetIni());
        }

        public string GetIni()
        {
            var text = new StringBuilder();
            foreach (var section in _sections)
            {
                if (section.Name.Length > 0)
                {
                    text.Append('[').Append(section.Name).Append("]\r\n");
                }

                foreach (var line in section.Lines)
                {
                    text.Append(line.Key == null ? line.Text : $"{line.Key}={line.Value}").Append("\r\n");
                }
            }

            return text.ToString();
        }

        public string GetValue(string key)
        {
            return GetValue(string.Empty, key);
        }

        /// <returns>The value, or null when the section or key is missing.</returns>
        public string GetValue(string section, string key)
        {
            return FindLine(section, key)?.Value;
        }

        public string GetValue(string section, string key, string @default)
        {
            return GetValue(section, key) ?? @default;
        }

        public void WriteValue(string key, string value)
        {
            WriteValue(string.Empty, key, value);
        }

        /// <summary>
        /// Sets the key, adding it (and its section) at the end when it is missing.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            var line = FindLine(section, key);
            if (line == null)
            {
                var lines = GetOrAddSection(section).Lines;
                // A new key goes after the section's last key, ahead of trailing blank lines.
                var index = lines.FindLastIndex(l => l.Key != null) + 1;
                lines.Insert(index == 0 ? lines.Count : index, line = new IniLine { Key = key });
            }

            line.Value = value ?? string.Empty;
        }

        public void WriteValue(IniEntry entry)
        {
            WriteValue(entry.Section ?? string.Empty, entry.Key, entry.Value);
        }

        public void UpsertKey(string section, string key, string oldKey, string value)
        {
            var old = oldKey == null ? null : FindLine(section, oldKey);
            if (old != null && FindLine(section, key) == null)
            {
                old.Key = key;
            }

            WriteValue(section, key, value);
        }

        public void DeleteValue(string section, string key)
        {
            FindSection(section)?.Lines.RemoveAll(l => l.Key != null && string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public void DeleteSection(string section)
        {
            _sections.RemoveAll(s => string.Equals(s.Name, section, StringComparison.OrdinalIgnoreCase));
        }

        public void AddSection(string section, Dictionary<string, string> value)
        {
            GetOrAddSection(section);
            foreach (var pair in value)
            {
                WriteValue(section, pair.Key, pair.Value);
            }
        }

        /// <returns>The section's keys and values, or null when the section is missing.</returns>
        public Dictionary<string, string> GetSection(string section)
        {
            var found = FindSection(section);
            if (found == null)
            {
                return null;
            }

            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in found.Lines.Where(l => l.Key != null))
            {
                values[line.Key] = line.Value;
            }

            return values;
        }

        public List<string> GetKeys(string section)
        {
            return FindSection(section)?.Lines.Where(l => l.Key != null).Select(l => l.Key).ToList() ?? new List<string>();
        }

        /// <summary>
        /// The named sections, in file order.
        /// </summary>
        public List<string> GetSections()
        {
            return _sections.Where(s => s.Name.Length > 0).Select(s => s.Name).ToList();
        }

        public void Clear()
        {
            _sections.Clear();
        }

        private IniSection FindSection(string section)
        {
            return _sections.FirstOrDefault(s => string.Equals(s.Name, section ?? string.Empty, StringComparison.OrdinalIgnoreCase));
        }

        private IniSection GetOrAddSection(string section)
        {
            var found = FindSection(section);
            if (found == null)
            {
                found = new IniSection { Name = section ?? string.Empty };
                if (found.Name.Length == 0)
                {
                    _sections.Insert(0, found);
                }
                else
                {
                    _sections.Add(found);
                }
            }

            return found;
        }

        private IniLine FindLine(string section, string key)
        {
            return FindSection(section)?.Lines.FirstOrDefault(l => l.Key != null && string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        private class IniSection
        {
            public string Name;
            public readonly List<IniLine> Lines = new List<IniLine>();
        }

        /// <summary>
        /// A key and value, or (Key null) a comment or blank line kept as read.
        /// </summary>
        private class IniLine
        {
            public string Key;
            public string Value;
            public string Text;
        }
    }
}
