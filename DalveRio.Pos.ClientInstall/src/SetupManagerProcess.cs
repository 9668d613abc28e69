using System;
using System.Collections.Generic;
using Microsoft.Win32;
using log4net;
using Newtonsoft.Json;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.ClientInstall.Database;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.ClientInstall.SqlInstall;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.TWS.ConnectManagement;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.ClientInstall.LssMigration;
using System.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.ClientInstall
{
    /// <summary>
    /// Setup the computer to the connected version of the profile.
    /// </summary>
    public class SetupManagerProcess : SetupManagerBaseProcess
    {
        private readonly DeviceSetupState _setupState;
        private readonly IProfileIniFileParser _profileParser;
        private readonly bool _forceLaunchPosTerminal;
        private readonly int _profileId;
        private readonly ProfileType _deviceType;

        public SetupManagerProcess(
            DeviceSetupState setupState, IProfileIniFileParser profileParser,
            IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility, 
            bool forceLaunchPosTerminal = false) : 
            base( profileConfigurationClient, connectManager, operatingSystemUtility )
        {
            _setupState = setupState;
            SetupState = setupState;
            _profileParser = profileParser;
            _forceLaunchPosTerminal = forceLaunchPosTerminal;
            _profileId = profileParser.ProfileId;
            _deviceType = profileParser.ProfileSetupType;
            if( _profileId == 0)
                _deviceType = ProfileType.pelreToLaunch;
        }

        public override void Run()
        {
            #region TASKS

            //log our connect properties.
            Log.Info($"Running Setup Manager process with the following connect properties:");

            Log.Info($"Device Registration ID: {_connectManager.GetDeviceUniqueId()}");
            Log.Info($"CDN URL: {_connectManager.CdnUrl}");
            Log.Info($"POS Web Server Base URL: {_connectManager.Server}");
            Log.Info($"TWS Username: {_connectManager.CredentialA}");
            Log.Info($"Profile ID: {_profileId}");
            Log.Info($"Profile type: {_deviceType}");

            if (!_setupState.IsOffline)
            {
                //ALWAYS attempt to download the config files.  
                //Files are only updated if new or different.
                try
                {
                    var task = new DownloadProfileFilesTask(_profileConfigurationClient, _profileParser, _connectManager);
                    PrepareTaskForUIDisplay(task);
                    task.ProcessTask();
                }
                catch (Exception ex)
                {
                    Log.Error($"Failed to download profile configuration files.  Proceeding with what is saved locally.", ex);
                    NumberOfErrors++;
                }
            }

            //////
            //Check Setup Manager setup manager version.
            var setupManagerExeVersion = GetSetupManagerExeVersion();
            Log.Info($"Comparing Setup Manager version [{setupManagerExeVersion}] with device Connect CurrentVersion [{_connectManager.VersionCurrent}]");

            if (setupManagerExeVersion > VersionWithSetupManagerMsiInClientZip
                    && setupManagerExeVersion != _connectManager.VersionCurrent)
            {
                Log.Warn("Versions are different, running Setup Manager installer MSI.");

                Version setupManagerMSISaveVersion = _connectManager.VersionCurrent;

                DownloadClientZipTask downloadClientZipTask = new DownloadClientZipTask(_connectManager.VersionCurrent, _connectManager, _operatingSystemUtility);
                PrepareTaskForUIDisplay(downloadClientZipTask);
                downloadClientZipTask.ProcessTask();

                UnpackClientZipTask unpackClientZipTask = new UnpackClientZipTask(setupManagerMSISaveVersion);
                PrepareTaskForUIDisplay(unpackClientZipTask);
                unpackClientZipTask.ProcessTask();

                InstallSetupManagerTask installSetupManagerTask = new InstallSetupManagerTask(installBootstrapper: false, _setupState.IsQuietMode, suppressRestart: true, !Environment.UserInteractive);
                PrepareTaskForUIDisplay(installSetupManagerTask);
                installSetupManagerTask.ProcessTask();

                if (Environment.UserInteractive)
                {
                    Log.Info("Exiting Setup Manager UI.");
                    Environment.Exit(0);
                    return;
                }
            }
            /////////

            //indicate setup/update succeeded unless a task fails.
            IsSucces = true;

            SetupTasks();

            Log.Info("Running the following client setup tasks:");
            
            foreach (TaskItem task in _tasks)
            {
                Log.Info($"\t - {task.TaskName}");
                PrepareTaskForUIDisplay(task);
            }

            DateTime startTimeStamp = DateTime.Now;

            //process tasks
            foreach (TaskItem task in _tasks)
                RunTask(task);

            //copy employees and job codes from the configuration services into it_cfg once its scripts have run.
            if (!_setupState.IsOffline && _tasks.Exists(t => t is RunDatabaseScriptsTask && t.IsSuccess))
            {
                CfgSyncProcesses.Instance.ConnectManager = _connectManager;
                CfgSyncProcesses.Instance.TalroNexIni = new TalroNexIniFileParser();
                CfgSyncProcesses.Instance.Run(new CfgSyncProcessRunState { Types = new List<ConfigObjectType> { ConfigObjectType.Employee, ConfigObjectType.JobCode } });
            }

            TimeSpan durationTimeSpan = new TimeSpan(DateTime.Now.Ticks - startTimeStamp.Ticks);
            Log.Info($">>> Device setup total time: {durationTimeSpan:g}");

            #endregion
        }

        private void SetupTasks()
        {
            #region SetupTasks
            _tasks.Clear();

            //##################################################
            //Prepare all tasks
            //##################################################


            if (_setupState.IsOffline)
                Log.Warn($"Setup Manager state indicates it is in OFFLINE.  Setting up OFFLINE tasks.");
            else
                Log.Info($"Setup Manager state indicates it is in ONLINE.  Setting up ONLINE tasks.");

            //##################################################
            //Dump parameters.
            //##################################################
            Log.Info($"Device state setup parameters: {JsonConvert.SerializeObject(_setupState)}");

            //##################################################
            //Setup Windows registry values needed for online & offline tasks.
            //##################################################
            var dalveRioPath = _profileParser.GetValue("SETTINGS", "Win32Destination");

            Log.Info($"Setting DalveRioPath in registry to [{dalveRioPath}]");
            _operatingSystemUtility.SetDalveRioRegistryKeyValue("DalveRioPath", dalveRioPath, RegistryValueKind.String);

            bool isSqlRequired;
            if (_setupState.IsOffline)
            {
                //##################################################
                //OFFLINE setup tasks
                //##################################################
            }
            else
            {
                //##################################################
                //ONLINE setup tasks
                //##################################################

                //Update registry to store profile server information.
                //Common server, cluster, number-of-cluster node servers.
                //Will use this update DB Server registry entries in offline mode.
                var updateAgentInfoTask = new UpdateTwsConnectInformationTask(_profileConfigurationClient, _connectManager);
                PrepareTaskForUIDisplay(updateAgentInfoTask);
                RunTask(updateAgentInfoTask);

                //Register the device if it is not already registered.
                //Complete any assignment to the device. 
                _tasks.Add(new RegisterDeviceTask(_profileParser, _operatingSystemUtility, _connectManager, _profileConfigurationClient));

                //Download the distributable client server package ZIP file
                var downloadClientZipTask = new DownloadClientZipTask(_connectManager.VersionCurrent, _connectManager, _operatingSystemUtility);
                _tasks.Add(downloadClientZipTask);

                //Purge older client package files and update folders.  
                _tasks.Add(new PurgeOldClientFilesTask(_connectManager, _operatingSystemUtility));

                //Unpack downloaded client server package ZIP file into Updates folder. 
                _tasks.Add(new UnpackClientZipTask(_connectManager.VersionCurrent));

                if (_deviceType != ProfileType.GalleyDisplay)
                    _tasks.Add(new DownloadAppStaticFilesTask(_connectManager, _operatingSystemUtility));
            }

            //kill processes if needed.
            if (_deviceType == ProfileType.PosApplication)
                _tasks.Add(new KillTerminalProcessTask(_operatingSystemUtility));
            else if (_deviceType == ProfileType.GalleyDisplay)
                _tasks.Add(new KillGalleyDisplayProcessTask(_operatingSystemUtility));

            // Stop all Revelation services before we re-register them during update
            // This fixes issues where a services in autostart do not get upgraded, and hence do not get regitered again / updated
            _tasks.Add(new StopAllRevelationServicesTask());

            _tasks.Add(new UninstallObsoleteServicesTasks());

            if (_deviceType != ProfileType.GalleyDisplay)
                _tasks.Add(new SetupTerminalComComponentsTask(_operatingSystemUtility, unRegister: true)); 

            //copy install files needed for setup completion.
            _tasks.Add(new CopyInstallFilesTask(_operatingSystemUtility));

            //determine if we have to setup anything SQL.
            isSqlRequired = RequiresSqlExress();

            //install sql server if needed.
            if (isSqlRequired)
                _tasks.Add(new InstallSqlServerTask(_connectManager, _operatingSystemUtility));

            if (_deviceType != ProfileType.GalleyDisplay)
            {
                //################################################
                //Setup / update the pelreTo Pay Agent
                //################################################
                if (_setupState.InstallPayAgent)
                {
                    Log.Info("Setting profile.ini Allow_Upgrade to TRUE to allow pelreTo Pay Setup to configure pay agent.");
                    _profileParser.WriteValue("OPTIONS", "Allow_Upgrade", "True");
                    _profileParser.SaveToWindowsDirectory();
                }

                _tasks.Add(new pelreToPaySetupTask(_profileConfigurationClient, _profileParser));
                _tasks.Add(new SetupTerminalComComponentsTask(_operatingSystemUtility, unRegister: false)); 
            }

            //in the case of the POS Terminal, install terminal firewall rule.
            if (_deviceType == ProfileType.PosApplication)
                _tasks.Add(new SetupTerminalFirewallRulesTask(_operatingSystemUtility));

            //in the case of pelreTo Launch, install the pelreTo Seat interface.
            if (_deviceType == ProfileType.pelreToLaunch)
                _tasks.Add(new InstallPelreToSeatInterfaceTask(_operatingSystemUtility));

            //setup windows OS to support POS Services autologin.
            _tasks.Add(new ConfigureWindowsAutoLoginTask(_profileParser, _operatingSystemUtility));

            if (_deviceType == ProfileType.GalleyDisplay)
            {
                var galleyDisplayServicesTask = new InstallGalleyDisplayClientWindowServicesTask();
                _tasks.Add(galleyDisplayServicesTask);
            }
            else
                _tasks.Add(new InstallClientWindowServicesTask(_profileId));
            
            //check for SQL
            if (isSqlRequired)
            {
                //install setup path of the database.
                var _setupLssServicePath = new SetupLssServicePathTask(_operatingSystemUtility);
                _tasks.Add(_setupLssServicePath);

                //Now configure DB!
                _tasks.Add(new RunDatabaseScriptsTask(_operatingSystemUtility));

                //add LSS migration task. 
                if (_setupLssServicePath.UsingSqlLss)
                    _tasks.Add(new LssMigrationTask(_operatingSystemUtility, _connectManager));
            }
            else
                Log.Warn($"LSS to use SQL configured but cannot be applied.  SQL Express is NOT supported on this OS!");


            //set the POS services based on profile.ini [SERVICES]
            if (_deviceType != ProfileType.GalleyDisplay)
                _tasks.Add(new SetClientServicesStartModeTask(_profileParser)); 

            //setup the firewall rules for the profile's windows services.
            _tasks.Add(new SetupWindowsServicesFirewallRulesTask(_operatingSystemUtility,_profileId));

            // Setup Manager installs .NET Framework installers for older dbx services to startup.
            // These installers run under SYSTEM account and need direct internet connection to download additional Microsoft core components.
            // Microsoft core components have NO authenticated proxy support. 
            if (_deviceType != ProfileType.GalleyDisplay)
                _tasks.Add(new RegisterSetupManagerDependenciesTask());

            //--currently, WPF is not printing with Infax when ran as a service.
            if (_deviceType != ProfileType.GalleyDisplay)
                _tasks.Add(new LaunchVb6SetupManagerTask(_connectManager, _operatingSystemUtility));

            //start all services set to automatic.
            _tasks.Add(new StartAllAutomaticServicesTasks());

            if (_deviceType == ProfileType.PosApplication)
                _tasks.Add(new RunAppExecutableTask(_profileParser));

            _tasks.Add(new ConfigureSetupManagerAutoRunTask(_operatingSystemUtility,_profileParser));

            if (_deviceType == ProfileType.PosApplication)
            { 
                if (_forceLaunchPosTerminal)
                    _tasks.Add(new LaunchTerminalProcessTask(_operatingSystemUtility));
                else
                    if (_profileParser.LaunchTerminalOnStartup)
                    {
                        if (Environment.UserInteractive)
                        {
                            _tasks.Add(new LaunchTerminalProcessTask(_operatingSystemUtility));
                        }
                        else
                        {
                            Log.Info("POS terminal is configured to auto launch but Setup Manager is not running in user interactive mode. Launching POS terminal will be skipped.");
                        }
                    }
                    else
                        Log.Info("RunWinTermOnBoot is set to FALSE in profile.ini, POS terminal will not be auto-launched.");
            }
            else if( _deviceType == ProfileType.GalleyDisplay )
            {
                if (Environment.UserInteractive)
                {
                    _tasks.Add(new LaunchGalleyDisplayProcessTask(_operatingSystemUtility));
                }
                else
                {
                    //reboot if setup executes from Terminal reboot request. (non UI)
                    //we must reboot Galley Display devices to ensure the application
                    //launch configuration is triggered.
                    RequiresReboot = true;
                    Log.Info("Setup Manager running in non-UI mode.  Rebooting Galley Display device to ensure application launch configuration is triggered.");
                }

            }
            #endregion
        }

        private bool RequiresSqlExress()
        {
            //Setup of SQL is not required for application servers.
            if (_operatingSystemUtility.IsPosApplicatonServer)
                return false;

            //returns true IF we need to install sql.
            bool isSqlRequired = false;

            //get the lss setting.  0=None, 1=legacy, 2=sql.
            var profileLss = _profileParser.GetValue("SERVICES", "LSS");

            //convert the string to a bit field to test for enabling of legacy and sql lss
            int lssConfig;
            if (int.TryParse(profileLss, out lssConfig))
            {
                //2=MSDE/SQL
                if (lssConfig == 2)
                    isSqlRequired = true;
            }

            if (isSqlRequired)
            {
                //verify its safe to install this on this OS.
                OperatingSystem osInfo = Environment.OSVersion;
                bool supportWindows7AndUp = osInfo.Version >= new Version(6, 1);

                //logging.
                if (!supportWindows7AndUp)
                {
                    Log.Warn($"SQL Express is required for LSS to function properly!");
                    Log.Warn($"OS does not support SQL Express version required.  {osInfo.Version}");

                    Log.Info("Current OS Information:\n");
                    Log.Info($@"Platform: {osInfo.Platform:G}");
                    Log.Info($@"Version String: {osInfo.VersionString}");
                    Log.Info($@"Version Information:");
                    Log.Info($"   Major: {osInfo.Version.Major}");
                    Log.Info($"   Minor: {osInfo.Version.Minor}");
                    Log.Info($@"Service Pack: '{osInfo.ServicePack}'");

                    isSqlRequired = false;
                }
            }

            return isSqlRequired;
        }
    }
}
