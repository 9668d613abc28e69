/*
 * Downloads a device's profile configuration from the profile configuration service and writes it
 * to disk. It writes a fixed set of INI files, merges Windows HOSTS and SERVICES entries, then
 * writes CPF and custom terminal files under POS_EXE. ProcessTask runs the steps in order, and
 * each INI, HOSTS and SERVICES step catches its own errors and clears IsSuccess, so the later
 * steps still run. The CPF and custom phase keeps a ProfileFiles.json snapshot, which it uses to
 * delete files the server no longer lists. It only fetches files updated after the connect
 * manager's last configuration load time, and it advances that time once the phase completes.
 * Downloading profile.ini also reloads the shared INI parser with the new bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using log4net;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class DownloadProfileFilesTask : TaskItem
    {
        /// <summary>
        /// Read from the parser once, at construction; a value of 0 makes ProcessTask skip every
        /// download and report success.
        /// </summary>
        private readonly int _profileId;
        private readonly IProfileConfigurationClient _profileConfigurationClient;
        private readonly IProfileIniFileParser _profileIniFileParser;
        private readonly IClientConnectManager _connectManager;
        private readonly string _windowsSystemEtcDir;
        /// <summary>
        /// Install root, read from SETTINGS/Win32Destination at construction; POS_EXE,
        /// FiscalInterface and ProfileFiles.json all sit under it, and it is not re-read after
        /// profile.ini is downloaded and reloaded.
        /// </summary>
        private readonly string _dalveRioPath;

        public DownloadProfileFilesTask(IProfileConfigurationClient profileConfigurationClient, IProfileIniFileParser profileIniFileParser, IClientConnectManager clientConnectManager)
        {
            _profileId = profileIniFileParser.ProfileId;
            _profileConfigurationClient = profileConfigurationClient;
            _profileIniFileParser = profileIniFileParser;
            _connectManager = clientConnectManager;
            _windowsSystemEtcDir = Directory.Exists(@"C:\WINNT")
                ? @"C:\WINNT\System32\drivers\etc"
                : @"C:\Windows\System32\drivers\etc";
            _dalveRioPath = _profileIniFileParser.GetValue("SETTINGS", "Win32Destination");
        }

        public override string TaskName
        {
            get { return "Download and update profile files"; }
        }

        public override int MaximumProgressValue
        {
            get { return 7; }
        }

        public override void ProcessTask()
        {
            // FiscalConfig.ini is the only INI written under the install root instead of the
            // Windows directory.
            var dalveRioPosExePath = Path.Combine(_dalveRioPath, @"POS_EXE\FiscalInterface");
            Log.Info($"Last Configuration Load Time: {_connectManager.LastConfigurationLoadTime}");
            CurrentProgressValue = 0;
            CallOnProgressChange();

            if (_profileId == 0)
            {
                Log.Info($@">>> Skipping downloading profile and saving to [{OperatingSystemUtility.WindowsDirectory}].  This device has profile ID 0, reserved profile ID for POS application server.");
                CurrentProgressValue = MaximumProgressValue;
                CallOnProgressChange();
                IsSuccess = true;
            }
            else
            {
                // 1. Profile.ini
                DownloadFile(ProfileFileType.ProfileIni, "profile.ini", OperatingSystemUtility.WindowsDirectory);
                CallOnProgressChange();
                // 2. Talronex.ini
                DownloadFile(ProfileFileType.TalronexIni, "talronex.ini", OperatingSystemUtility.WindowsDirectory);
                CallOnProgressChange();
                // 3. Pos2Pms.ini
                DownloadFile(ProfileFileType.Pos2PmsIni, "pos2pms.ini", OperatingSystemUtility.WindowsDirectory);
                CallOnProgressChange();
                // 4. PmsBinMap.ini
                DownloadFile(ProfileFileType.PmsBinMapIni, "pmsbinmap.ini", OperatingSystemUtility.WindowsDirectory);
                CallOnProgressChange();
                // 4.5 FiscalConfig.ini
                DownloadFile(ProfileFileType.FiscalConfigIni, "fiscalconfig.ini", dalveRioPosExePath);
                CallOnProgressChange();
                // 5. ServiceManagerProxy.ini
                DownloadFile(ProfileFileType.ServiceManagerProxyIni, "servicemanagerproxy.ini", OperatingSystemUtility.WindowsDirectory);
                CallOnProgressChange();
                // 6. HOSTS
                DownloadWinsowsHostsFile();
                CallOnProgressChange();
                // 7. SERVICES
                DownloadWinsowsServicesFile();
                CallOnProgressChange();

                try
                {
                    // The same list feeds cleanup and both download passes, and each pass does its
                    // own filtering by type and update time.
                    var profileFiles = _profileConfigurationClient.GetFiles(_profileId, new DateTime(1987, 5, 1));
                    // Captured before the downloads so they compare against the previous run's
                    // time; the current UTC time is recorded only afterwards.
                    var lastConfigurationLoadTime = _connectManager.LastConfigurationLoadTime;
                    Log.Info($"Last Configuration Time (UTC): {lastConfigurationLoadTime}");
                    CleanupProfileFiles(profileFiles);
                    DownloadCpfFiles(profileFiles, lastConfigurationLoadTime);
                    CallOnProgressChange();
                    DownloadCustomTerminalFiles(profileFiles, lastConfigurationLoadTime);
                    // Reached only when cleanup and both download passes finish without throwing;
                    // otherwise the old time stays, so the next run fetches the same files again.
                    _connectManager.LastConfigurationLoadTime = DateTime.UtcNow;

                    CallOnProgressChange();
                    CallOnProgressChange();
                }
                catch (Exception ex)
                {
                    //This is a non-blocking error for upgrades
                    Log.Error("Failed to download CPFs, custom terminal files, or clean up existing CPFs/custom file.", ex);
                }
            }
        }

        /// <summary>
        /// Deletes local CPF and custom files that were listed in the previous run's snapshot but
        /// are missing from the current server list, then saves the current list as the new
        /// snapshot.
        /// </summary>
        private void CleanupProfileFiles(List<ProfileFileDto> profileFiles)
        {
            Log.Info("Cleaning Profile Files");
            try
            {
                if (!Directory.Exists(_dalveRioPath))
                {
                    Directory.CreateDirectory(_dalveRioPath);
                }
                var profileFilesPath = Path.Combine(_dalveRioPath, "ProfileFiles.json");
                // On the first run there is no earlier list to compare against, so it writes the
                // snapshot and deletes nothing.
                if (!File.Exists(profileFilesPath))
                {
                    using (StreamWriter sw = File.CreateText(profileFilesPath))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(sw, profileFiles);
                    }
                    return;
                }
                var profileFilesJson = File.ReadAllText(profileFilesPath);
                var deserializedprofileFiles = JsonConvert.DeserializeObject<List<ProfileFileDto>>(profileFilesJson);
                var comparer = new ProfileFileDtoComparer();
                // Matching uses ProfileFileDtoComparer's equality, not reference equality, since
                // one side comes from JSON.
                var deleteprofileFiles = deserializedprofileFiles.Where(f => !profileFiles.Contains(f, comparer));
                foreach (var file in deleteprofileFiles)
                    DeleteProfileFile(file);
                string serialzedprofileFiles = JsonConvert.SerializeObject(profileFiles, Formatting.Indented);
                // Overwritten so the next run compares against this run's list.
                File.WriteAllText(profileFilesPath, serialzedprofileFiles);
            }
            catch (Exception ex)
            {
                // Swallowed so a cleanup failure does not stop the downloads that follow in
                // ProcessTask.
                Log.Error("Failed to clean up profile files.", ex);
            }
        }

        /// <summary>
        /// Rebuilds the local path that the download passes would have used for this entry, and
        /// deletes that file; entries whose path cannot be derived are left alone.
        /// </summary>
        private void DeleteProfileFile(ProfileFileDto file)
        {
            var fileLocation = string.Empty;
            var typeValue = (int)file.Type;

            if (file.Type == ProfileFileType.CUSTOM)
            {
                // Resolved through GetFilePathInFolder, so a name with ".." or a rooted path
                // cannot delete anything outside POS_EXE.
                fileLocation = GetFilePathInFolder(Path.Combine(_dalveRioPath, "POS_EXE"), file.Name);
                if (fileLocation == null)
                {
                    Log.Warn($"Skipping delete of custom file [{file.Name}]: path is outside of POS_EXE.");
                    fileLocation = string.Empty;
                }
            }
            else if ((typeValue >= 2 && typeValue <= 26)
                || (typeValue >= 51 && typeValue <= 53)
                || (typeValue >= 101 && typeValue <= 109)
                || (typeValue >= 201 && typeValue <= 206))
            {
                // These type value ranges use the CPF naming from GetCpfTerminalFileName; any
                // other type has no known local name.
                fileLocation = Path.Combine(_dalveRioPath, "POS_EXE", GetCpfTerminalFileName(file.Type, file.CheckTypeId, file.TenderId));
            }
            //other files aren't adhering to the cpf naming standard so do nothing

            if (!string.IsNullOrEmpty(fileLocation))
            {
                Log.Info($"Deleting {file.Type} file [{fileLocation}]");
                // File.Delete does not throw for a missing file, so snapshot entries whose file is
                // already gone are harmless; other IO errors propagate to CleanupProfileFiles's
                // catch.
                File.Delete(fileLocation);
            }
        }

        /// <summary>
        /// Fetches one profile file by type and writes it to directory\fileName. Existing read-only
        /// files are not overwritten.
        /// </summary>
        private void DownloadFile(ProfileFileType profileFileType, string fileName, string directory)
        {
            var completePath = Path.Combine(directory, fileName);
            try
            {
                Log.Info($"Downloading profile file [{fileName}] and saving to [{directory}].");
                var bytes = _profileConfigurationClient.GetProfileFile(_profileId, profileFileType);

                // A null response writes nothing, and for profile.ini the parser keeps its
                // previous contents.
                if (bytes == null)
                {
                    Log.Warn($"Server returned no bytes for file [{fileName}]");
                    return;
                }
                Log.Debug($"Bytes length {bytes.Length}");
                bool shouldWrite = true;
                if (File.Exists(completePath))
                {
                    var fileInfo = new FileInfo(completePath);
                    // The file is left as it is and the message is appended to ErrorMessage, but
                    // IsSuccess is not cleared by this case.
                    if (fileInfo.IsReadOnly)
                    {
                        var err = $"[{fileInfo}] is incorrectly set to read only!  Manual update of settings for profile [{_profileId}] in Universal Desktop is required. When complete, change file to not be readonly.";
                        Log.Error(err);
                        ErrorMessage += $"\n{err}. File: [{fileInfo}]";
                        shouldWrite = false;
                    }
                }
                if (shouldWrite)
                    File.WriteAllBytes(completePath, bytes);

                // The parser is reloaded from the downloaded bytes even when the write above was
                // skipped because the file was read-only.
                if (profileFileType == ProfileFileType.ProfileIni)
                    _profileIniFileParser.Load(bytes);
            }
            catch (Exception ex)
            {
                // Only this file's step fails; ProcessTask continues with the next download.
                IsSuccess = false;
                Log.Error($"Unable to download profile type [{profileFileType}] and save to [{completePath}].", ex);
            }
        }

        /// <summary>
        /// Makes an existing file writable; a missing file is ignored.
        /// </summary>
        private void ClearReadOnlyAttribute(string filePath)
        {
            if (!File.Exists(filePath))
                return;
            try
            {
                if (File.Exists(filePath))
                {
                    var fileAttributes = new FileInfo(filePath);
                    fileAttributes.IsReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                IsSuccess = true;
                Log.Error($"Unable to set ReadOnly attribute to False for [{filePath}]", ex);
            }
        }

        /// <summary>
        /// Merges the server's HOSTS entries into the local hosts file instead of replacing it.
        /// Host names found in both get the server's IP address, new names are appended, and names
        /// that exist only locally are kept.
        /// </summary>
        private void DownloadWinsowsHostsFile()
        {
            Log.Info("Downloading Windows HOSTS file.");
            try
            {
                var bytes = _profileConfigurationClient.GetProfileFile(_profileId, ProfileFileType.WindowsHosts);

                if (bytes == null)
                {
                    Log.Warn("Server returned no bytes for HOSTS file.");
                    return;
                }

                var existingHosts = new HostsFileParser();
                existingHosts.Load();

                var updatedHosts = new HostsFileParser();
                updatedHosts.Load(new MemoryStream(bytes));
                var updatedEntries = new List<HostEntry>();
                var existingEntries = existingHosts.GetHostsFileEntries().ToList();
                foreach (var updatedEntry in updatedHosts.GetHostsFileEntries())
                {
                    // Host names match ignoring case, so a local "PosServer" line is updated by a
                    // downloaded "posserver" entry.
                    var existingEntry = existingEntries.FirstOrDefault(existing => String.Compare(existing.HostName, updatedEntry.HostName, StringComparison.OrdinalIgnoreCase) == 0);
                    if (existingEntry == null)
                        updatedEntries.Add(updatedEntry);
                    else
                    {
                        existingEntry.IpAddress = updatedEntry.IpAddress;
                    }
                }
                if (updatedEntries.Count > 0)
                    updatedEntries.ForEach(he => existingHosts.WriteEntry(he));
                // Saved even when nothing was added, so in-place IP changes on existing entries
                // are written too.
                existingHosts.Save();
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                Log.Error("Unable to download and save HOSTS file.", ex);
            }
        }


        private void DownloadCpfFiles(List<ProfileFileDto> profileFiles, DateTime lastConfigurationLoadTime)
        {
            // An empty list skips the folder creation and the loop.
            if (profileFiles?.Count == 0)
                return;

            Directory.CreateDirectory(Path.Combine(_dalveRioPath, "POS_EXE"));

            foreach (var file in profileFiles.Where(f => f.LastUpdatedDateTime > lastConfigurationLoadTime))
            {
                // Only types whose enum value is above CUSTOM's and at most 300 count as CPF files
                // here; CUSTOM entries go through DownloadCustomTerminalFiles.
                if (file.Type <= ProfileFileType.CUSTOM) continue;
                if ((int)file.Type > 300) continue;
                var bytes = _profileConfigurationClient.GetFile(file.Id);
                // The local name comes from the type and IDs, not from file.Name, so
                // DeleteProfileFile can rebuild the same path later.
                var completePath = Path.Combine(_dalveRioPath, "POS_EXE", GetCpfTerminalFileName(file.Type, file.CheckTypeId, file.TenderId));
                Log.Info($"Dowloading CPF file [{file.Name}] and saving to [{completePath}].");
                File.WriteAllBytes(completePath, bytes);
            }
        }

        /// <summary>
        /// Writes each CUSTOM entry updated after the last load time into POS_EXE under its own
        /// name. Names that resolve outside POS_EXE are skipped with a warning.
        /// </summary>
        private void DownloadCustomTerminalFiles(List<ProfileFileDto> profileFiles, DateTimeOffset lastConfigurationLoadTime)
        {
            if (profileFiles?.Count == 0)
                return;

            Directory.CreateDirectory(Path.Combine(_dalveRioPath, "POS_EXE"));

            foreach (var file in profileFiles.Where(f => f.LastUpdatedDateTime > lastConfigurationLoadTime.DateTime))
            {
                if (file.Type != ProfileFileType.CUSTOM) continue;
                var completePath = GetFilePathInFolder(Path.Combine(_dalveRioPath, "POS_EXE"), file.Name);
                if (completePath == null)
                {
                    Log.Warn($"Skipping custom file [{file.Name}]: path is outside of POS_EXE.");
                    continue;
                }
                var bytes = _profileConfigurationClient.GetFile(file.Id);
                Log.Info($"Dowloading custom file [{file.Name}] and saving to [{completePath}].");
                File.WriteAllBytes(completePath, bytes);
            }
        }

        /// <summary>
        /// Returns the absolute path of fileName inside folder, or null when it resolves outside
        /// it. For example, "..\x.ini" resolves to the parent folder and gives null, and a rooted
        /// name replaces folder in Path.Combine and is caught the same way.
        /// </summary>
        private static string GetFilePathInFolder(string folder, string fileName)
        {
            var baseDir = Path.GetFullPath(folder);
            // The trailing separator stops a sibling folder such as "POS_EXE_OLD" from passing the
            // StartsWith prefix check.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// Builds the CPF file name: the enum name plus ".dat" when both IDs are -1, otherwise the
        /// check type ID or else the tender ID, zero-padded to three digits. For example, a check
        /// type ID of 7 gives "&lt;type&gt;.007", and the check type ID wins when both IDs are set.
        /// </summary>
        private string GetCpfTerminalFileName(ProfileFileType fileType, int checkTypeId, int tenderId)
        {
            if (checkTypeId == -1 && tenderId == -1)
                return fileType + ".dat";
            else if (checkTypeId != -1)
                return $"{fileType}.{checkTypeId:D3}";
            else if (tenderId != -1)
                return $"{fileType}.{tenderId:D3}";
            return null;
        }

        /// <summary>
        /// Merges the server's SERVICES entries into the local services file the same way as HOSTS.
        /// Matching uses the service name ignoring case, and matched entries take the server's port
        /// and transport type.
        /// </summary>
        private void DownloadWinsowsServicesFile()
        {
            Log.Info("Dowloading Windows SERVICES file.");
            try
            {
                var bytes = _profileConfigurationClient.GetProfileFile(_profileId, ProfileFileType.WindowsServices);

                if (bytes == null)
                {
                    Log.Warn("Server returned no bytes for SERVICES file.");
                    return;
                }

                var existingServices = new ServicesFileParser();
                existingServices.Load();

                var updatedServices = new ServicesFileParser();
                updatedServices.Load(new MemoryStream(bytes));
                var updatedEntries = new List<ServiceEntry>();
                var existingEntries = existingServices.Entries.ToList();
                foreach (var updatedEntry in updatedServices.Entries)
                {
                    var existingEntry = existingEntries.FirstOrDefault(existing => String.Compare(existing.ServiceName, updatedEntry.ServiceName, StringComparison.OrdinalIgnoreCase) == 0);
                    if (existingEntry == null)
                        updatedEntries.Add(updatedEntry);
                    else
                    {
                        existingEntry.Port = updatedEntry.Port;
                        existingEntry.TransportType = updatedEntry.TransportType;
                    }
                }
                if (updatedEntries.Count>0)
                    updatedEntries.ForEach(se => existingServices.WriteEntry(se));
                // Saved even when nothing was appended, so port and transport changes on existing
                // entries are written too.
                existingServices.Save();
            }
            catch (Exception ex)
            {
                IsSuccess = false;
                Log.Error("Unable to download and save SERVICES file.", ex);
            }
        }
    }
}
