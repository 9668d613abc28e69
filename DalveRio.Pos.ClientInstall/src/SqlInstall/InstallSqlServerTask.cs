/*
 * Installs a SQL Server Express instance unless a service whose name starts with
 * SqlExpressServiceName already exists. If one exists, the task only sets that service to log on
 * as Local System and start automatically, and starts it if it is stopped. For a fresh install,
 * ProcessInternal reads the app static manifest and then takes the 64-bit or 32-bit path according
 * to the operating system. Each path finds the installer in the manifest's POS load folder,
 * downloading it if needed, and writes an embedded configuration .ini beside it. It then runs the
 * installer to unpack into Updates\SQLExpress and runs the unpacked SETUP.EXE with that .ini.
 * Failures are recorded in IsSuccess, AllowContinue and ErrorMessage rather than thrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.SqlInstall
{
    public class InstallSqlServerTask : DownloadFilesBaseTask
    {
        /// <summary>
        /// Matched with StartsWith when detecting an existing instance, so any service whose name
        /// begins with this text counts as installed.
        /// </summary>
        private const string SqlExpressServiceName = "MSSQL$IGCLIENTDB";

        private readonly IClientConnectManager _connectManager;

        public override int MaximumProgressValue => 10;

        public InstallSqlServerTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility) : base(connectManager, operatingSystemUtility)
        {          
            _taskName =  "Install SQL Server Express";
            _connectManager = connectManager;
        }

        /// <summary>
        /// Raises progress once on entry and once after the manifest is read; the install methods
        /// raise it again when they finish.
        /// </summary>
        protected override void ProcessInternal()
        {
            CallOnProgressChange();

            // Check to see if SQL Express is already installed by checking for SQL service.
            TaskItem.Log.Info($"Verifying if SQL Express instance service [{SqlExpressServiceName}] is installed.");
            var sqlService = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.StartsWith(SqlExpressServiceName));
            if (sqlService != null)
            {
                TaskItem.Log.Info($"SQL Express instance service name [{SqlExpressServiceName}] already installed.  Skipping installing DalveRio SQL Express instance.");
                // An existing instance is still reconfigured, with its logon account set to Local
                // System and its start mode set to Automatic, before its running state is checked.
                var servicesTool = new ServicesTool();
                servicesTool.SetServiceLogonAsLocalSystem(SqlExpressServiceName);
                servicesTool.UpdateServiceStartMode(SqlExpressServiceName, ServiceStartMode.Automatic, false);

                // Any status other than Running triggers a start. If the service does not reach
                // Running within 30 seconds, WaitForStatus throws; the error is logged and
                // IsSuccess is cleared, while AllowContinue is left as it was.
                if (sqlService.Status != ServiceControllerStatus.Running)
                {
                    TaskItem.Log.Info($"SQL Express instance service name [{SqlExpressServiceName}] is not running.  Attempting to start the service.");
                    try
                    {
                        sqlService.Start();
                        sqlService.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                        TaskItem.Log.Info($"SQL Express instance service name [{SqlExpressServiceName}] started successfully.");
                    }
                    catch (Exception ex)
                    {
                        TaskItem.Log.Error($"Failed to start SQL Express instance service name [{SqlExpressServiceName}].", ex);
                        IsSuccess = false;
                    }
                }

                // An existing instance never reaches the manifest or installer code.
                return;
            }

            AppStaticFileManifestHelper manifestHelper;
            try
            {
                // Retrieve the app static manifest first and then we can find our program file based on the manifest.
                manifestHelper = GetAppStaticFileManifest(_connectManager);                
            }
            catch (Exception ex)
            {
                TaskItem.Log.Error("Failed to get app static manifest information.", ex);
                // A manifest failure marks the task as failed.
                IsSuccess = AllowContinue = false;
                return;
            }

            CallOnProgressChange();

            // Is64BitOperatingSystem reports the operating system, not the process, so a 32-bit
            // process on 64-bit Windows still takes the 64-bit path.
            if (Environment.Is64BitOperatingSystem)
                Install64Bit(manifestHelper);
            else
                Install32Bit(manifestHelper);
        }

        /// <summary>
        /// Copies a text resource embedded in this assembly to savePath, overwriting any file
        /// already there, and returns true. On any failure, including a missing resource, it logs
        /// the error, sets IsSuccess and AllowContinue to false and returns false, so callers only
        /// need to return.
        /// </summary>
        private bool ReadAndSaveConfigurationFileEmbeddedResource(string iniFileName, string savePath)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // For example, ConfigurationFile_2022.ini is looked up as the resource whose name ends
            // in .SqlInstall.ConfigurationFile_2022.ini.
            var resourceName = $"DalveRio.Pos.ClientInstall.SqlInstall.{iniFileName}";
            try
            {
                using (var stream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (stream == null)
                        throw new InvalidOperationException($"Embedded resource '{resourceName}' not found.");

                    using (var reader = new StreamReader(stream))
                    {
                        var fileContents = reader.ReadToEnd();

                        TaskItem.Log.Info($"Writing embedded resource [{iniFileName}] to [{savePath}].");
                        File.WriteAllText(savePath, fileContents);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                TaskItem.Log.Error($"Failed to extract embedded resource [{iniFileName}].  Unable to continue.", e);
                IsSuccess = AllowContinue = false;
            }

            return false;
        }

        /// <summary>
        /// Installs from the SQLExpressX64 manifest folder using SQLEXPR_x64_ENU.exe, the 2022
        /// configuration file and ExecuteProcess64. The folder lookup sits outside the try blocks,
        /// so a missing folder throws out to the caller.
        /// </summary>
        private void Install64Bit(AppStaticFileManifestHelper manifestHelper)
        {
            var posLoadFolder = manifestHelper.GetPosLoadFolder();
            var sqlInstallerModule = posLoadFolder.Folders.First(f => string.Compare(f.Path, @"DalveRio\POS_LOAD\SQLExpressX64", StringComparison.OrdinalIgnoreCase) == 0);

            // The .ini is written under CurrentVersionFolder at the module's relative manifest
            // path, and this full path is later passed to SETUP.EXE.
            var configFilePath = Path.Combine(CurrentVersionFolder, sqlInstallerModule.Path, "ConfigurationFile_2022.ini");
            string sqlInstallFilePath, extractionFolder, sqlInstallerExePath, installArgs;

            try
            {
                // Get the required file from app static file manifest.
                var sqlInstallerFileInfo = sqlInstallerModule.Files.First(f => f.FileName == "SQLEXPR_x64_ENU.exe");

                // Download the required file if it does not exist in Updates/CurrentVersion/.
                sqlInstallFilePath = GetFilePathIfExistsElseDownload(sqlInstallerModule, sqlInstallerFileInfo);
            }
            catch (Exception e)
            {
                TaskItem.Log.Error("Failed to find required SQL Express file information from app static manifest.  Unable to continue.", e);
                IsSuccess = AllowContinue = false;
                return;
            }

            // The .ini must be on disk before SETUP.EXE runs, because the install arguments point
            // at it. On failure, the helper has already set the failure flags.
            if (!ReadAndSaveConfigurationFileEmbeddedResource("ConfigurationFile_2022.ini", configFilePath)) 
                return;

            extractionFolder = Path.Combine(UpdatesFolder, "SQLExpress");

            try
            {
                TaskItem.Log.Info($"Launching SQL Express setup program [{sqlInstallFilePath}] to extract installation files to [{extractionFolder}].");
                // The downloaded package is run quietly to unpack its files into extractionFolder,
                // with the package's own folder as the working directory. A non-zero exit code
                // fails the task and stops further tasks.
                var launchResult = ExecuteProcess64(sqlInstallFilePath, $@"/q /x:""{extractionFolder}""", new FileInfo(sqlInstallFilePath).DirectoryName);
                if (launchResult == 0)
                {
                    TaskItem.Log.Info("SQL Express setup file extraction completed.");
                }
                else
                {
                    ErrorMessage = "Error code returned from SQL Express setup extraction: " + launchResult;
                    TaskItem.Log.Error(ErrorMessage);
                
                    IsSuccess = AllowContinue = false;
                    return;
                }
            }
            catch (Exception e)
            {
                TaskItem.Log.Error($"Unable to shell out to [{"SQLEXPR_x64_ENU.exe"}].", e);
                ErrorMessage = e.Message;
                IsSuccess = false;
            }

            // SETUP.EXE is expected at the root of the extraction folder.
            sqlInstallerExePath = Path.Combine(extractionFolder, "SETUP.EXE");
            installArgs = $"/ConfigurationFile=\"{configFilePath}\"";

            TaskItem.Log.Info($"Running SQL Express installation [{sqlInstallerExePath}] with arguments [{installArgs}]");

            try
            {
                // The exit code decides the outcome. Codes 0 and 3010 count as success and remove
                // the unpacked SETUP.EXE, and 3010 also sets SetupState.RequiresReboot. Any other
                // code clears IsSuccess but leaves AllowContinue unchanged.
                var installResult = ExecuteProcess64(sqlInstallerExePath, installArgs, extractionFolder);
                var cleanupInstallerExe = false;
                switch (installResult)
                {
                    // SQL Express setup.exe returns 0 without requiring a re-boot.
                    case 0:
                        cleanupInstallerExe = true;
                        TaskItem.Log.Info("SQL Express installation completed, no reboot required.");
                        break;
                    // SQL Express setup.exe returns 3010 if a re-boot is required.
                    case 3010:
                        cleanupInstallerExe = true;
                        TaskItem.Log.Info("SQL Express installation completed, reboot required.");
                        SetupState.RequiresReboot = true;
                        break;
                    default:
                        ErrorMessage = "Error code returned from SQL Express installation: " + installResult;
                        TaskItem.Log.Error(ErrorMessage);
                        IsSuccess = false;
                        break;
                }

                // Only SETUP.EXE is deleted; the rest of the extraction folder stays in place.
                if (cleanupInstallerExe)
                    CleanUpSetupExe(sqlInstallerExePath);
            }
            catch (Exception e)
            {
                TaskItem.Log.Error("Unable to shell out to SQL Express setup.exe.", e);
                ErrorMessage = e.Message;
                IsSuccess = false;
            }
            
            // Reached after success and after the non-returning failures above alike, so progress
            // advances either way.
            CallOnProgressChange();
        }

        /// <summary>
        /// Follows the same steps as Install64Bit for 32-bit systems, using the SQLExpressX86
        /// folder, SQLEXPR_x86_ENU.exe, the 2014 configuration file, and ExecuteProcess instead of
        /// ExecuteProcess64.
        /// </summary>
        private void Install32Bit(AppStaticFileManifestHelper manifestHelper)
        {
            var posLoadFolder = manifestHelper.GetPosLoadFolder();
            var sqlInstallerModule = posLoadFolder.Folders.First(f => string.Compare(f.Path, @"DalveRio\POS_LOAD\SQLExpressX86", StringComparison.OrdinalIgnoreCase) == 0);

            var configFilePath = Path.Combine(CurrentVersionFolder, sqlInstallerModule.Path, "ConfigurationFile_2014.ini");
            string sqlInstallFilePath, extractionFolder, sqlInstallerExePath, installArgs;

            try
            {
                // Get the required file from app static file manifest.
                var sqlInstallerFileInfo = sqlInstallerModule.Files.First(f => f.FileName == "SQLEXPR_x86_ENU.exe");

                // Download the required file if it does not exist in Updates/CurrentVersion/.
                sqlInstallFilePath = GetFilePathIfExistsElseDownload(sqlInstallerModule, sqlInstallerFileInfo);
            }
            catch (Exception e)
            {
                TaskItem.Log.Error("Failed to find required SQL Express file information from app static manifest.  Unable to continue.", e);
                IsSuccess = AllowContinue = false;
                return;
            }

            if (!ReadAndSaveConfigurationFileEmbeddedResource("ConfigurationFile_2014.ini", configFilePath)) 
                return;

            extractionFolder = Path.Combine(UpdatesFolder, "SQLExpress");

            try
            {
                TaskItem.Log.Info($"Launching SQL Express setup program [{sqlInstallFilePath}] to extract installation files to [{extractionFolder}].");
                // Unpacks quietly into the same Updates\SQLExpress folder as the 64-bit path; a
                // non-zero exit code stops the method with the task failed.
                var launchResult = ExecuteProcess(sqlInstallFilePath, $@"/q /x:""{extractionFolder}""", new FileInfo(sqlInstallFilePath).DirectoryName);
                if (launchResult == 0)
                {
                    TaskItem.Log.Info("SQL Express setup file extraction completed.");
                }
                else
                {
                    ErrorMessage = "Error code returned from SQL Express setup extraction: " + launchResult;
                    TaskItem.Log.Error(ErrorMessage);

                    IsSuccess = AllowContinue = false;
                    return;
                }
            }
            catch (Exception e)
            {
                TaskItem.Log.Error($"Unable to shell out to [{"SQLEXPR_x86_ENU.exe"}].", e);
                ErrorMessage = e.Message;
                IsSuccess = false;
            }

            sqlInstallerExePath = Path.Combine(extractionFolder, "SETUP.EXE");
            installArgs = $"/ConfigurationFile=\"{configFilePath}\"";

            TaskItem.Log.Info($"Running SQL Express installation [{sqlInstallerExePath}] with arguments [{installArgs}]");

            try
            {
                // The exit codes are handled exactly as in the 64-bit path: 0 and 3010 succeed,
                // and only 3010 requests a reboot.
                var installResult = ExecuteProcess(sqlInstallerExePath, installArgs, extractionFolder);
                bool cleanupInstallerExe = false;
                switch (installResult)
                {
                    // SQL Express setup.exe returns 0 without requiring a re-boot.
                    case 0:
                        cleanupInstallerExe = true;
                        TaskItem.Log.Info("SQL Express installation completed, no reboot required.");
                        break;
                    // SQL Express setup.exe returns 3010 if a re-boot is required.
                    case 3010:
                        cleanupInstallerExe = true;
                        TaskItem.Log.Info("SQL Express installation completed, reboot required.");
                        SetupState.RequiresReboot = true;
                        break;
                    default:
                        ErrorMessage = "Error code returned from SQL Express installation: " + installResult;
                        TaskItem.Log.Error(ErrorMessage);
                        IsSuccess = false;
                        break;
                }

                if (cleanupInstallerExe)
                    CleanUpSetupExe(sqlInstallerExePath);
            }
            catch (Exception e)
            {
                TaskItem.Log.Error("Unable to shell out to SQL Express setup.exe.", e);
                ErrorMessage = e.Message;
                IsSuccess = false;
            }

            CallOnProgressChange();
        }

        /// <summary>
        /// A failed delete only logs a warning and leaves IsSuccess untouched, since the install
        /// itself has already succeeded by then.
        /// </summary>
        private void CleanUpSetupExe(string installerExePath)
        {
            try
            {
                File.Delete(installerExePath);                
            }
            catch (Exception e)
            {
                TaskItem.Log.Warn($"Unable to clean up SQL Express installer .exe from [{installerExePath}]", e);
            }
        }
    }
}
