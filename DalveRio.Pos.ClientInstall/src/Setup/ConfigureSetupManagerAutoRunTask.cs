/*
 * Removes the 32-bit Windows auto-run value for the setup manager, then adds it back only when the
 * profile calls for it. The new value launches the setup manager executable beside this assembly
 * with a -p argument. Three progress notifications fire whether or not the value is re-added.
 */
using System.Reflection;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using log4net;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class ConfigureSetupManagerAutoRunTask : TaskItem
    {
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        private readonly IProfileIniFileParser _profileParser;

        public ConfigureSetupManagerAutoRunTask(IOperatingSystemUtility operatingSystemUtility, IProfileIniFileParser profileParser)
        {
            _operatingSystemUtility = operatingSystemUtility;
            _profileParser = profileParser;
        }

        public override string TaskName
        {
            get { return "Configure Setup Manager Auto Run Key"; }
        }

        public override int MaximumProgressValue
        {
            get { return 3; }
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            Log.Info(string.Format("Removing Setup Manager Windows auto run key [{0}]", "Revelation SetupMgr"));
            // The value is deleted first, so a profile that no longer qualifies ends with no
            // entry, and a qualifying one gets a path to the current install folder.
            _operatingSystemUtility.DeleteWindows32BitAutoRunKeyValue("Revelation SetupMgr");

            CallOnProgressChange();

            // Terminal and mobile profiles always auto-run. For other profiles the setting must be
            // exactly "1", so values such as "true" or " 1" leave auto-run off.
            var autoRun = _profileParser.ProfileSetupType == ProfileType.Terminal ||
            _profileParser.ProfileSetupType == ProfileType.Mobile || _profileParser.GetValue("SETTINGS", "AutoRunSetupManager") == "1";

            Log.Info(string.Format("Set Setup Manager to auto login: {0}", autoRun));
            if (autoRun)
            {
                var assembly = Assembly.GetExecutingAssembly();
                var fileInfo = new System.IO.FileInfo(assembly.Location);
                // The path is quoted so that spaces in the folder survive. For example, a folder
                // of C:\Program Files\App gives "C:\Program Files\App\SetupManager.exe" -p, with
                // the quotes included.
                var value = string.Format("\"{0}\" -p", System.IO.Path.Combine(fileInfo.DirectoryName, "SetupManager.exe"));
                Log.Info(string.Format("Adding Setup Manager Windows auto run key [{0}] to point to  [{1}]", "Revelation SetupMgr", value));
                _operatingSystemUtility.SetWindows32BitAutoRunKeyValue("Revelation SetupMgr", value);
            }

            CallOnProgressChange();
        }
    }
}
