/*
 * Points the LocalShiftService Windows service at one of two executables in the Programs folder
 * under the DalveRioPath registry value. The constructor chooses the file once, from the LSS/SQL
 * setting read through TalroNexIniFileParser, and records the choice in UsingSqlLss. ProcessTask
 * then looks up the service and rewrites its binary path through ServicesTool.
 */
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using System;
using System.IO;

namespace DalveRio.Pos.ClientInstall.Setup
{
    /// <summary>
    /// This task will set the LSS service path to the correct location depending
    /// on if it is using the flat file or SQL based backend
    /// </summary>
    internal class SetupLssServicePathTask : TaskItem
    {
        private readonly string _lssExePath;
        private readonly ServicesTool _servicesTool = new ServicesTool();
   
        public SetupLssServicePathTask(IOperatingSystemUtility operatingSystemUtility)
        {
            var gom = new TalroNexIniFileParser();
            var dalveRioPath = (string) operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath");

            _lssExePath = Path.Combine(dalveRioPath, @"Programs\LocalShiftService.exe");

            bool sql;
            // Only a value that parses as true selects the SQL executable. A missing, false or
            // unparsable value keeps the flat-file one, since the default passed is false.
            if (bool.TryParse(gom.GetValue("LSS", "SQL", "false"), out sql) && sql)
            {
                UsingSqlLss = true;
                _lssExePath = Path.Combine(dalveRioPath, @"Programs\LocalShiftService_2.exe");
            }
        }

        public override string TaskName
        {
            get { return "Setup LSS Service Path"; }
        }

        public override int MaximumProgressValue
        {
            get { return 3; }
        }

        public bool UsingSqlLss { get; private set; }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();
            // Set before the work, so a missing service or a failed update records an error
            // without clearing AllowContinue.
            AllowContinue = true;

            try
            {
                var info = _servicesTool.GetPosServiceInfo("LocalShiftService");
                // No service info means nothing is registered under that name, and the path is
                // left unchanged.
                if (info == null)
                {
                    IsSuccess = false;
                    ErrorMessage = "LSS service information not found.  Unable to set service path.";
                    return;
                }

                Log.Info($"Setting LSS service path to: {_lssExePath}");
                Log.Info($"LSS will run with {(UsingSqlLss ? "SQL Express" : "flat file idx/dat")} based storage.");

                _servicesTool.UpdateServiceBinPath("LocalShiftService", _lssExePath);                
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error("Failed to set LSS service path.", ex);
                IsSuccess = false;
                ErrorMessage = ex.Message;
            }
        }
    }
}
