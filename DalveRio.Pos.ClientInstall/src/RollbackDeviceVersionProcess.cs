using System;
using System.IO;
using System.Net;
using log4net;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.TWS.ConnectManagement;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities.Configuration;

namespace DalveRio.Pos.ClientInstall
{
    /// <summary>
    /// Rollback the computer to setup/update as the connected version of the profile.
    /// </summary>
    public class RollbackDeviceVersionProcess : SetupManagerBaseProcess
    {
        private readonly DeviceSetupState _setupState;
        private readonly IProfileIniFileParser _profileParser;
        private readonly ProfileType _deviceType;

        public RollbackDeviceVersionProcess( DeviceSetupState setupState,IProfileIniFileParser profileParser, 
            IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility) : 
            base( profileConfigurationClient, connectManager, operatingSystemUtility )
        {
            _setupState = setupState;
            SetupState = setupState;
            _profileParser = profileParser;
            int profileId = profileParser.ProfileId;
            _deviceType = profileParser.ProfileSetupType;
            if (profileId == 0)
                _deviceType = ProfileType.pelreToLaunch;
        }

        public override void Run()
        {
            //#############################################################
            //#############################################################
            //We do not wish to have rollback play a prominent part in normal SetupManager processing.
            //Keep code modifications and new calls to separate functions that 
            //are unique to a rollback process and do not rely on new information
            //created in the normal processing. 
            //#############################################################
            //#############################################################

            //##################################################
            //Setup the unique key for the client upgrade file
            //##################################################

            _tasks.Clear();

            //get the previous version to roll back to.
            string version = _connectManager.PreviousVersion;
            
            string clientZipFileName = ClientDownloadManifest.CreateClientZipFileName( version );

            //get InfoGensis Win32Destination
            string dalverioPath = _operatingSystemUtility.DalveRioRegistryKeyValue( "DalveRioPath" ) as string;
            string clientZipFullUri = Path.Combine(dalverioPath, "Updates", clientZipFileName );

            //setup path to client rollback package.
            Log.Info($"Rollback is verify if file exists [{clientZipFullUri}]");

            //verify previous version exist locally.
            if (!File.Exists(clientZipFullUri))
            {
                //attempt to download rollback files from connect server.
                var url = $"{_connectManager.CdnUrl}/{clientZipFileName}";
                Log.Warn($"Client zip package does not exist locally!  Attempting to download from  server at [{url}].");

                try
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.DownloadFile(url, clientZipFullUri);
                    }
                }
                catch (Exception errorException)
                {
                    Log.Error(
                        $"Client zip package [{clientZipFileName}] could not be found locally or on server!  Aborting rollback of device!", errorException);
                    IsSucces = false;
                    return;
                }

            }
            else
                Log.Info($"Client zip package for rolling back exists locally [{clientZipFullUri}]");

            //##################################################
            //Indicate we performed a rollback in the registry.  
            //##################################################
            _connectManager.PerformRollback = true;

            //set last connect time in the registry.
            //note: this is only at installation time.  May request a new time in the future.
            _connectManager.LastUpgradeUtcDateTime = DateTime.UtcNow;

            //reset RollbackVersion after rollback downloaded connect version number in the registry
            _connectManager.SetRollbackVersion();

            //##################################################
            //Build the setup manager tasks to perform.
            //##################################################

            bool fromUpdateProcess = !Environment.UserInteractive;
            if (_connectManager.VersionCurrent.CompareTo(VersionWithSetupManagerMsiInClientZip) < 0)
            {
                Log.Warn($"Rollback: skipping uninstalling Setup Manager program MSI because we are going to a version {_connectManager.CurrentVersion} which is prior to {VersionWithSetupManagerMsiInClientZip}.");
            }
            else
            {
                //######################################
                // Uninstall Setup Manager MSI package
                //######################################
                _tasks.Add(new UnInstallSetupManagerTask(_setupState.IsQuietMode, fromUpdateProcess));
            }
            //######################################
            // Unpack the client zip package of the current version.
            //######################################
            _tasks.Add(new UnpackClientZipTask(_connectManager.VersionCurrent));

            //done after unpacking so its not nuked!
            //force upgrade UNTIL we get a fix to CSI patch command about Rollback & pelreToPay agent.
            _profileParser.WriteValue("OPTIONS", "Allow_Upgrade", "True");
            _profileParser.SaveToWindowsDirectory();

            if (_connectManager.VersionCurrent.CompareTo(VersionWithSetupManagerMsiInClientZip) < 0)
            {
                Log.Warn($"Rollback: skipping installing new version of Setup Manager program MSI because we are going to a version {_connectManager.CurrentVersion} which is prior to {VersionWithSetupManagerMsiInClientZip}.");
            }
            else
            {
                _tasks.Add(new InstallSetupManagerTask(installBootstrapper: false, _setupState.IsQuietMode, suppressRestart: true, fromUpdateProcess));
            }

            //output a list of tasks to be performed
            Log.Info("Running the following client rollback tasks:");
            foreach (TaskItem task in _tasks)
            {
                Log.Info($"\t - {task.TaskName}");
                PrepareTaskForUIDisplay(task);
            }


            DateTime startTimeStamp = DateTime.Now;

            //indicate setup/update succeeded unless a task fails.
            IsSucces = true;

            //process tasks
            foreach (TaskItem task in _tasks)
            {
                if (!RunTask(task))
                    return;
            }

            TimeSpan durationTimeSpan = new TimeSpan(DateTime.Now.Ticks - startTimeStamp.Ticks);
            Log.Info($">>> Device rollback version setup total time: {durationTimeSpan:g}");

            //finally, set the last connect attempt to our current time.
            var localConnectManager = new ConnectManager();
            localConnectManager.LastUpgradeUtcDateTime = DateTime.UtcNow;

            // CleanUp and exit
            if (Environment.UserInteractive)
            {
                Log.Info("Exiting Setup Mananger UI.");
                Environment.Exit(0);
            }
        }
    }
}
