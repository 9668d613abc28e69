namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// One key of an INI file with its section and value; an empty section means the keys before the
    /// first section header.
    /// </summary>
    public class IniEntry
    {
        public string Section { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
