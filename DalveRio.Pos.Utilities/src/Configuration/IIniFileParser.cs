/*
 * Reads, edits and writes INI-style configuration. Text comes in through a Load overload (stream,
 * bytes or file path) or through LoadFileContent. It is then read, changed and deleted by section
 * and key, with whole sections fetched or added as string dictionaries. It goes back out through
 * Save to a stream or path, or as text from GetIni.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System.Collections.Generic;
    using System.IO;

    public interface IIniFileParser
    {
        void Load(Stream stream);

        void Load(byte[] fileBytes);

        void Load(string filePath);

        /// <summary>
        /// Loads from a string content
        /// </summary>
        /// <param name="content">File content</param>
        void LoadFileContent(string content);

        void Save(Stream stream);

        void Save(string filePath);

        string GetIni();

        string GetValue(string key);

        string GetValue(string section, string key);

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the parameter name.
        /// </summary>
        string GetValue(string section, string key, string @default);

        void WriteValue(string key, string value);

        void WriteValue(string section, string key, string value);

        void UpsertKey(string section, string key, string oldKey, string value);

        void DeleteValue(string section, string key);

        void DeleteSection(string section);

        void AddSection(string section, Dictionary<string, string> value);

        Dictionary<string, string> GetSection(string section);

        void WriteValue(IniEntry entry);

        List<string> GetKeys(string section);

        List<string> GetSections();

        void Clear();
    }
}
