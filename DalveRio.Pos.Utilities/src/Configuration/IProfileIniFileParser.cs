/*
 * Extends the INI parser contract with read-only profile settings, a call to decrypt the profile
 * login password, a save to the Windows directory and a per-service ServiceStartMode lookup.
 */
namespace DalveRio.Pos.Utilities.Configuration
{
    using System.ServiceProcess;

    public interface IProfileIniFileParser : IIniFileParser
    {
        int ProfileId { get; }

        ProfileType ProfileSetupType { get; }

        TerminalHardwareType TerminalProfileType { get; }

        bool AllowUpgrade { get; }
        void SaveToWindowsDirectory();
        string DecryptProfileLoginPassword();
        bool IsSystemHosted { get; }
        bool LaunchTerminalOnStartup { get; }
        ServiceStartMode GetServiceStartMode(string serviceName);
    }
}
