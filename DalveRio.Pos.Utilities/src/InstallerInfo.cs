/*
 * Two settings objects read by OperatingSystemUtility.ExecuteMsi and ExecuteInstallerExe. They
 * hold plain get/set properties with no defaults beyond each type's own, so a new instance has
 * every flag false, Mode at its zero value, and a null path and null arguments. The two types
 * differ only in naming the file MsiPath or ExePath.
 */
namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// How <see cref="OperatingSystemUtility.ExecuteMsi"/> runs msiexec.
    /// </summary>
    public class MsiInstallerInfo
    {
        public bool DoUninstall { get; set; }

        public MsiInstallMode Mode { get; set; }

        public string MsiPath { get; set; }

        public bool SuppressRestart { get; set; }

        public bool WaitForExit { get; set; }

        public string AdditionalArguments { get; set; }
    }

    /// <summary>
    /// How <see cref="OperatingSystemUtility.ExecuteInstallerExe"/> runs a bootstrapper executable.
    /// </summary>
    public class ExeInstallerInfo
    {
        public bool DoUninstall { get; set; }

        public MsiInstallMode Mode { get; set; }

        public string ExePath { get; set; }

        public bool SuppressRestart { get; set; }

        public bool WaitForExit { get; set; }

        public string AdditionalArguments { get; set; }
    }
}
