namespace DalveRio.Pos.Utilities.Configuration
{
    using System.IO;

    /// <summary>
    /// The PMS interface settings, Pos2Pms.ini in the Windows folder.
    /// </summary>
    public class Pos2PmsIniFileParser : IniFileParser
    {
        public Pos2PmsIniFileParser() : base(Path.Combine(OperatingSystemUtility.WindowsDirectory, "Pos2Pms.ini"))
        {
        }
    }

    /// <summary>
    /// The PMS bin mappings (PmsBinMap.ini); the caller loads the file or its content.
    /// </summary>
    public class PmsBinMapIniFileParser : IniFileParser
    {
    }
}
