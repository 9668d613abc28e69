/*
 * Per-run setup flags that the processes read to choose offline tasks, quiet installs and
 * pay-agent setup.
 */
namespace DalveRio.Pos.ClientInstall
{
    public class DeviceSetupState
    {
        public bool IsOffline { get; set; }

        public bool RequiresReboot { get; set; }

        public bool IsQuietMode { get; set; }

        public bool IsPassiveMode { get; set; }

        public bool InstallPayAgent { get; set; }
    }
}
