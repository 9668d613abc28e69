/*
 * Installs and configures the pelreToSeatInterface Windows service during client setup, but only
 * when the profile INI enables it. The install path read from the registry drives every step.
 * Files are copied from the staged updates folder into the install folder. Settings parsed from
 * the talronex INI are then written into the copied exe's appSettings. Finally the service is
 * registered if it is missing and set to start automatically. Each step changes _taskName before
 * CallOnProgressChange so the progress label tracks the current step. Any exception ends the task
 * with IsSuccess false and an ErrorMessage instead of propagating.
 */
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceProcess;

namespace DalveRio.Pos.ClientInstall.Setup
{
    /// <summary>
    /// This task will install and configure the pelreToSeatInterface service.
    /// </summary>
    public class InstallPelreToSeatInterfaceTask : TaskItem
    {
        /// <summary>
        /// Supplies the install path from the registry and the device IPv4 address used as the
        /// middleware host fallback.
        /// </summary>
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        /// <summary>
        /// Overwritten as ProcessTask and CopyDirectory move through their steps, so TaskName
        /// reports the current step rather than a fixed title.
        /// </summary>
        private string _taskName = "Install pelreTo Seat Interface";

        public InstallPelreToSeatInterfaceTask(IOperatingSystemUtility operatingSystemUtility)
        {
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override string TaskName
        {
            get { return _taskName; }
        }

        public override int MaximumProgressValue
        {
            // ProcessTask sets CurrentProgressValue only to 0 or to this maximum; the calls in
            // between only refresh the step label.
            get { return 20; }
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();
            var talronexIniFile = new TalroNexIniFileParser();
            var profileIniFile = new ProfileIniFileParser();

            try
            {
                // The task proceeds only when SERVICES/pelreToInterface reads exactly "2"; any
                // other value, including the "4" passed as the third argument, skips installation.
                var installInterface = profileIniFile.GetValue("SERVICES", "pelreToInterface", "4") == "2";
                if (!installInterface)
                {
                    // A skipped install still reports full progress and leaves IsSuccess
                    // unchanged.
                    CurrentProgressValue = MaximumProgressValue;
                    CallOnProgressChange();
                    return;
                }

                Log.Info("Installing pelreTo Seat Interface");

                var ipgPath = _operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
                // For example, an ipgPath of C:\X gives source
                // C:\X\Updates\CurrentVersion\DalveRio\pelreToInterface and destination
                // C:\X\pelreToInterface.
                var updatesPath = Path.Combine(ipgPath, "Updates\\CurrentVersion\\DalveRio");
                var source = Path.Combine(updatesPath, "pelreToInterface");
                var destination = Path.Combine(ipgPath, "pelreToInterface");

                // The copy has to come first because the exe.config edited below is the copy
                // inside the destination folder.
                CopyDirectory(source, destination);

                _taskName = "Merging pelreTo Seat Interface configuration...";
                CallOnProgressChange();

                // A blank MiddlewareHost falls back to the device IPv4 address, while the port and
                // TPG host are fixed. int.Parse throws if TPG_Terminal is missing or not numeric,
                // and the outer catch handles it.
                var seatSettings = new PelreToSeatConfiguration
                {
                    MiddlewareHostIp = string.IsNullOrWhiteSpace(talronexIniFile.GetValue("pelreToSeat", "MiddlewareHost")) ? _operatingSystemUtility.GetDeviceIPv4Address() : talronexIniFile.GetValue("pelreToSeat", "MiddlewareHost"),
                    MiddlewarePort = 8177,
                    TpgHostIp = "127.0.0.1",
                    TpgClientId = int.Parse(talronexIniFile.GetValue("TPG SERVER", "TPG_Terminal")),
                    TpgAuthCode = talronexIniFile.GetValue("TPG SERVER", "TPG_AuthCode"),
                    CoreApiRoot = talronexIniFile.GetValue("pelreToSeat", "CoreApiRoot"),
                    IntegrationApiRoot = talronexIniFile.GetValue("pelreToSeat", "IntegrationApiRoot"),
                    IsSilverlightClient = talronexIniFile.GetValue("pelreToSeat", "IsSilverlightClient"),
                    IsHTTPSEnabled = talronexIniFile.GetValue("pelreToSeat", "IsHTTPSEnabled"),
                    SeatKeys = string.Empty
                };

                // Entries are space-separated "rvc:seat" pairs, so "5:12 7:30" yields (5,12) and
                // (7,30). An entry with one number, a non-numeric part or a double space fails,
                // and any numbers after the second are ignored.
                var seatRestaurants = talronexIniFile.GetValue("pelreToSeat", "Restaurants").Split(' ');
                foreach (var restStr in seatRestaurants)
                {
                    try
                    {
                        var restkey = restStr.Split(':').Select(s => int.Parse(s)).ToArray();
                        seatSettings.Restaurants.Add(new KeyValuePair<int, int>(restkey[0], restkey[1]));
                    }
                    catch (Exception ex)
                    {
                        // The wrapped message names the INI key, and the outer catch copies it
                        // into ErrorMessage.
                        throw new Exception($"pelreTo Seat [Restaurants] configuration is invalid. {ex.Message}");
                    }
                }

                try
                {
                    // Expects "user;pass". Fewer than two parts fails, and a password containing
                    // ';' keeps only the text up to the next ';'.
                    var seatCredentials = talronexIniFile.GetValue("pelreToSeat", "Credentials").Split(';');
                    seatSettings.Username = seatCredentials[0];
                    seatSettings.Password = seatCredentials[1];
                }
                catch (Exception ex)
                {
                    throw new Exception($"pelreTo Seat [Credentials] configuration is invalid. {ex.Message}");
                }

                // Entries are space-separated "seat:jc;jc" items, so "12:101;102 30:205" yields
                // (12,[101,102]) and (30,[205]).
                var restaurantJobCodes = talronexIniFile.GetValue("pelreToSeat", "RestaurantJobCodes").Split(' ');
                foreach (var restJcStr in restaurantJobCodes)
                {
                    try
                    {
                        var entry = restJcStr.Split(':');
                        var key = int.Parse(entry[0]);
                        var jobCodes = entry[1].Split(';').Select(s => int.Parse(s)).ToList();
                        seatSettings.RestaurantJobCodes.Add(new KeyValuePair<int, List<int>>(key, jobCodes));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"pelreTo Seat [RestaurantJobCodes] configuration is invalid. {ex.Message}");
                    }
                }

                // Write the settings to the config file.
                _taskName = "Updating pelreToSeatInterface.exe.config...";
                CallOnProgressChange();
                var fileMap = new ExeConfigurationFileMap
                {
                    ExeConfigFilename = Path.Combine(ipgPath, "pelreToInterface", "pelreToSeatInterface.exe.config")
                };
                // ConfigurationUserLevel.None opens the mapped application-level file itself
                // rather than a per-user file.
                var configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                seatSettings.SaveToAppSettings(configuration);

                _taskName = "Installing Revelation pelreTo Seat Interface service";
                CallOnProgressChange();

                var serviceTool = new ServicesTool();
                var serviceStates = serviceTool.GetPosServicesStateInfo();
                // A new registration happens only when the service is absent from the POS state
                // list and GetPosServiceInfo also returns null. An existing service keeps its
                // registration, and its binaries were already overwritten by the copy.
                if (!serviceStates.Any(s => s.ServiceName == "pelreToSeatInterface"))
                {
                    var serviceInfo = serviceTool.GetPosServiceInfo("pelreToSeatInterface");
                    if (serviceInfo == null)
                    {
                        Log.Info("Installing serivce [Revelation pelreTo Seat Interface].");
                        serviceTool.InstallService(new InstallableWindowsService("pelreToSeatInterface", "Revelation pelreTo Seat Interface")
                            {
                                ServiceExePath = Path.Combine(ipgPath, "pelreToInterface", "pelreToSeatInterface.exe"),
                                IsDotNetService = true,
                                ProcessName = "pelreToSeatInterface.exe"
                            });
                    }
                }

                Log.Info("Setting service [Revelation pelreTo Seat Interface] to automatic start mode.");
                // This runs for both a newly installed service and an existing one.
                serviceTool.SetServiceStartMode("pelreToSeatInterface", ServiceStartMode.Automatic);

                CurrentProgressValue = MaximumProgressValue;
                CallOnProgressChange();
            }
            catch (Exception ex)
            {
                // Errors are recorded on the task rather than rethrown, so the caller must check
                // IsSuccess and ErrorMessage.
                Log.Error($"Unable to install pelreTo Seat Interface: {ex.Message}");
                IsSuccess = false;
                ErrorMessage = "Unable to install pelreTo Seat Interface.  Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Copies one file with overwrite and shows its source in the label; a failure is only
        /// logged as a warning.
        /// </summary>
        private void CopyFile(string source, string destination)
        {
            _taskName = $"Copy: {source}";
            CallOnProgressChange();
            try
            {
                File.Copy(source, destination, true);
            }
            catch (Exception ex)
            {
                Log.Warn($"Unable to copy file [{source}].", ex);
            }
        }

        /// <summary>
        /// Recreates the directory tree first, then copies every file with overwrite, mapping paths
        /// by replacing the source prefix. For example, source\bin\a.dll becomes
        /// destination\bin\a.dll. A missing source folder makes GetDirectories throw, and that
        /// exception reaches the catch in ProcessTask.
        /// </summary>
        private void CopyDirectory(string source, string destination)
        {
            Log.Info($"Copying from [{source}] to [{destination}]");
            Directory.CreateDirectory(destination);

            foreach (string dirPath in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dirPath.Replace(source, destination));
                CallOnProgressChange();
            }

            foreach (string filePath in Directory.GetFiles(source, "*.*", SearchOption.AllDirectories))
            {
                _taskName = $"Copy: {filePath}";
                CallOnProgressChange();
                try
                {
                    File.Copy(filePath, filePath.Replace(source, destination), true);
                }
                catch (Exception ex)
                {
                    // Failed individual copies are skipped with a warning, so the install
                    // continues even when some files were not replaced.
                    Log.Warn($"Unable to copy file [{filePath}].", ex);
                }
            }
        }

        /// <summary>
        /// This classs manages the pelreTo Seat configuration for pelreToSeatInterface.exe.config.
        /// </summary>
        private class PelreToSeatConfiguration
        {
            /// <summary>
            /// Both lists start empty so the parsing loops in ProcessTask can Add to them directly.
            /// </summary>
            public PelreToSeatConfiguration()
            {
                Restaurants = new List<KeyValuePair<int, int>>();
                RestaurantJobCodes = new List<KeyValuePair<int, List<int>>>();
            }

            public string MiddlewareHostIp { get; set; }
            public int MiddlewarePort { get; set; }
            public string TpgHostIp { get; set; }
            public int TpgClientId { get; set; }
            public string TpgAuthCode { get; set; }
            public List<KeyValuePair<int, int>> Restaurants { get; set; } // RVC Id, SeatRestaurantId
            public string Username { get; set; }
            public string Password { get; set; }
            public List<KeyValuePair<int, List<int>>> RestaurantJobCodes { get; set; } // SeatRestaurantId, Job Code Ids
            public string CoreApiRoot { get; set; }
            public string IntegrationApiRoot { get; set; }
            public string IsSilverlightClient { get; set; }
            public string IsHTTPSEnabled { get; set; }
            public string SeatKeys { get; set; }

            /// <summary>
            /// Writes every setting as an appSettings entry and saves the whole file. Lists are
            /// flattened into one key per restaurant, so (5,12) becomes SeatRestaurant_5=12 and
            /// (12,[101,102]) becomes SeatRestaurantJobCodes_12="101;102". The credentials are
            /// rejoined as "user;pass".
            /// </summary>
            public void SaveToAppSettings(Configuration configuration)
            {
                configuration.AppSettings.Settings.Add("MiddlewareHostIp", MiddlewareHostIp);
                configuration.AppSettings.Settings.Add("MiddlewarePort", MiddlewarePort.ToString());
                configuration.AppSettings.Settings.Add("TpgHostIp", TpgHostIp);
                configuration.AppSettings.Settings.Add("TpgClientId", TpgClientId.ToString());
                configuration.AppSettings.Settings.Add("TpgAuthCode", TpgAuthCode);

                foreach (var rest in Restaurants)
                    configuration.AppSettings.Settings.Add($"SeatRestaurant_{rest.Key}", rest.Value.ToString());

                configuration.AppSettings.Settings.Add("SeatCredentials", $"{Username};{Password}");

                foreach (var rest in RestaurantJobCodes)
                    configuration.AppSettings.Settings.Add($"SeatRestaurantJobCodes_{rest.Key}", string.Join(";", rest.Value));

                configuration.AppSettings.Settings.Add("CoreApiRoot", CoreApiRoot);
                configuration.AppSettings.Settings.Add("IntegrationApiRoot", IntegrationApiRoot);
                configuration.AppSettings.Settings.Add("IsSilverlightClient", IsSilverlightClient);
                configuration.AppSettings.Settings.Add("IsHTTPSEnabled", IsHTTPSEnabled);
                configuration.AppSettings.Settings.Add("SeatKeys", SeatKeys);
                configuration.Save(ConfigurationSaveMode.Full);
            }
        }
    }
}
