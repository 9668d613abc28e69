/*
 * Names three places where log settings are kept. Each member's Description holds a file name, and
 * the middle one holds a wildcard pattern.
 */
namespace DalveRio.Pos.Utilities.Logging
{
    using System.ComponentModel;

    public enum LogSettingStorage
    {
        [Description("talronex.ini")]
        TalronexIniFile,
        
        [Description("TalroNexInterfaceServerPos*.exe.config")]
        Log4NetAppSetting,

        [Description("TalroNexWCFService.config")]
        Log4NetWebService
    }
}
