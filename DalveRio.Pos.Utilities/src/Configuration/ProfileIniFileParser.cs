namespace DalveRio.Pos.Utilities.Configuration
{
    using System;
    using System.IO;
    using System.ServiceProcess;
    using System.Text;
    using DalveRio.Common.Utilities.InfoCryptUtility;

    /// <summary>
    /// The device profile, profile.ini in the Windows folder.
    /// </summary>
    /// <remarks>
    /// Keys that no other file names, chosen here in the style of the others:
    /// SETTINGS/ProfileType (a <see cref="ProfileType"/> name or number), SETTINGS/HardwareType
    /// (a <see cref="TerminalHardwareType"/> name or number), SETTINGS/SystemHosted (True/False),
    /// SETTINGS/UserAccountPassword (base64 of the seeded InfoCrypt cipher text) with
    /// SETTINGS/UserAccountPasswordSeed. LaunchTerminalOnStartup reads SETTINGS/RunWinTermOnBoot,
    /// TpgTerminalId the [TPG SERVER] TPG_Terminal key that talronex.ini uses too.
    /// </remarks>
    public class ProfileIniFileParser : IniFileParser, IProfileIniFileParser
    {
        public const string FileName = "profile.ini";
        private const string Settings = "SETTINGS";

        public ProfileIniFileParser() : base(Path.Combine(OperatingSystemUtility.WindowsDirectory, FileName))
        {
        }

        public ProfileIniFileParser(byte[] fileBytes) : base(fileBytes)
        {
        }

        /// <summary>
        /// 0 when the profile has no id.
        /// </summary>
        public int ProfileId => int.TryParse(GetValue(Settings, "PROFILE_ID"), out var id) ? id : 0;

        public ProfileType ProfileSetupType => Enum.TryParse(GetValue(Settings, "ProfileType"), true, out ProfileType type) ? type : ProfileType.Unknown;

        public TerminalHardwareType TerminalProfileType => Enum.TryParse(GetValue(Settings, "HardwareType"), true, out TerminalHardwareType type) ? type : TerminalHardwareType.Desktop;

        public bool AllowUpgrade => bool.TryParse(GetValue("OPTIONS", "Allow_Upgrade"), out var allow) && allow;

        public bool IsSystemHosted => bool.TryParse(GetValue(Settings, "SystemHosted"), out var hosted) && hosted;

        public bool LaunchTerminalOnStartup => bool.TryParse(GetValue(Settings, "RunWinTermOnBoot"), out var launch) && launch;

        /// <summary>
        /// The gateway (TPG) is installed when the profile does not disable its service.
        /// </summary>
        public bool DoTpgInstall => GetServiceStartMode("TPG") != ServiceStartMode.Disabled;

        public int TpgTerminalId => int.TryParse(GetValue(TalroNexIniFileConstants.SectionTpgServer, TalroNexIniFileConstants.TpgServerTpgTerminalKey), out var id) ? id : 0;

        public void SaveToWindowsDirectory()
        {
            Save(Path.Combine(OperatingSystemUtility.WindowsDirectory, FileName));
        }

        public string DecryptProfileLoginPassword()
        {
            var cipherText = GetValue(Settings, "UserAccountPassword");
            if (string.IsNullOrEmpty(cipherText) || !uint.TryParse(GetValue(Settings, "UserAccountPasswordSeed"), out var seed))
            {
                return null;
            }

            return Encoding.UTF8.GetString(InfoCrypt.DecryptWithSeed(Convert.FromBase64String(cipherText), seed)).TrimEnd('\0');
        }

        /// <summary>
        /// The SERVICES entry of the service, a <see cref="ServiceStartMode"/> number; Disabled when missing.
        /// </summary>
        public ServiceStartMode GetServiceStartMode(string serviceName)
        {
            return int.TryParse(GetValue("SERVICES", serviceName), out var mode) ? (ServiceStartMode)mode : ServiceStartMode.Disabled;
        }
    }
}
