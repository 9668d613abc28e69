namespace DalveRio.Pos.Utilities.Configuration
{
    using System.IO;

    /// <summary>
    /// The POS settings file talronex.ini in the Windows folder.
    /// </summary>
    public class TalroNexIniFileParser : IniFileParser
    {
        public TalroNexIniFileParser() : base(Path.Combine(OperatingSystemUtility.WindowsDirectory, OperatingSystemUtility.TalroNexIniFileName))
        {
        }

        public TalroNexIniFileParser(string filePath) : base(filePath)
        {
        }
    }
}
