/*
 * Gathers diagnostics for one collection date into a temp folder, zips the folder and uploads the
 * zip for this device. ProcessTask first clears any old temp folder and zip, then copies
 * configuration .ini files, writes an XML hardware profile, copies that date's application logs
 * and writes one CSV per available event log. The upload needs a device ID from the connect
 * manager. After a successful upload the temp folder and zip are deleted again; after a failed
 * upload or a missing ID they are kept. Progress is raised at each stage and for each copied file
 * and event log.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using DalveRio.DomainObjects.SMU;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Logging;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
    public class UploadDiagnosticDataTask : UploadZipTask
    {
        public const string EodUploadScheduleFileName = "UploadDiagnosticsEod.txt";

        private readonly IOperatingSystemUtility _operatingSystemUtility;
        private readonly ConnectManager _connectManager;

        /// <summary>
        /// The Updates\Diagnostics_Temp working folder under the install path; everything in it
        /// goes into the zip.
        /// </summary>
        private readonly string _diagnosticsTempFolder;
        private readonly string _igPath;
        /// <summary>
        /// Its date part selects log files and event entries and also names the zip.
        /// </summary>
        private readonly DateTime _collectionDate;

        private readonly string _taskName = "Uploading diagnostic data...";
        public override string TaskName => _taskName;
        public override int MaximumProgressValue => 20;

        public UploadDiagnosticDataTask(ConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility, DateTime collectionDate)
        {
            _operatingSystemUtility = operatingSystemUtility;
            _connectManager = connectManager;
            _igPath = operatingSystemUtility.DalveRioPath;
            _diagnosticsTempFolder = Path.Combine(_igPath, "Updates", "Diagnostics_Temp");
            _collectionDate = collectionDate;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            TaskItem.Log.Info($"Diagnostics: Collecting diagnostics for [{_collectionDate:yyyy-MM-dd}]...");

            // For example, 5 March 2024 gives Diagnostics_2024-03-05.zip in the Updates folder,
            // which sits beside the temp folder rather than inside the folder being zipped.
            var zipFileName = $"Diagnostics_{_collectionDate:yyyy-MM-dd}.zip";
            var zipPath = Path.Combine(_igPath, "Updates", zipFileName);
            var fullLogPath = Path.Combine(_diagnosticsTempFolder, "log.txt");

            // Removes leftovers from an earlier run first. ZipFile.CreateFromDirectory throws if
            // the target zip already exists, so this deletion is what lets a rerun for the same
            // date work.
            CleanUp(_diagnosticsTempFolder, zipPath);
            CallOnProgressChange();

            TaskItem.Log.Info($"Diagnostics collector creating directory [{_diagnosticsTempFolder}], zip file name [{zipFileName}], collection date [{_collectionDate:yyyy-MM-dd}]");

            try
            {
                // Only a failure to create the folder aborts the task; every later collection step
                // logs its own errors and carries on.
                if (!Directory.Exists(_diagnosticsTempFolder))
                    Directory.CreateDirectory(_diagnosticsTempFolder);
            }
            catch (Exception e)
            {
                TaskItem.Log.Error("Failed to create diagnostic collection temp directory.  Aborting.", e);
                IsSuccess = AllowContinue = false;
                return;
            }

            TaskItem.Log.Info("Diagnostics: Collecting ini configuration files...");
            CollectIniFiles();

            TaskItem.Log.Info("Diagnostics: Collecting hardware summary...");
            try
            {
                // The hardware profile is serialized by XmlSerializer using its runtime type. Any
                // failure, including serialization, is logged and collection continues without the
                // XML file.
                var registrationInformation = new HardwareProfileInformation(_connectManager, _operatingSystemUtility, new ProfileIniFileParser());
                var registrationOutputFileName = Path.Combine(_diagnosticsTempFolder, "RegistrationInformation.xml");
                var xmlWriter = new XmlSerializer(registrationInformation.GetType());
                using (var writer = new StreamWriter(registrationOutputFileName, false))
                {
                    xmlWriter.Serialize(writer, registrationInformation);
                }
            }
            catch (Exception ex)
            {
                TaskItem.Log.Error("Failed to collect hardware summary.", ex);
            }

            TaskItem.Log.Info("Diagnostics: Collecting application log files...");
            CollectLogFiles();

            TaskItem.Log.Info("Diagnostics: Collecting event logs...");
            CollectEventLogs();

            CallOnProgressChange();
            TaskItem.Log.Info($"Zipping diagnostic data from [{_diagnosticsTempFolder}] to [{zipFileName}]...");
            // Zipping is outside any try block, so an exception here propagates out of
            // ProcessTask.
            ZipFile.CreateFromDirectory(_diagnosticsTempFolder, zipPath);

            // Upload diagnostics...
            var registrationId = _connectManager.GetDeviceUniqueId();
            // Without a device ID, nothing is uploaded and the temp folder and zip are kept.
            if (!registrationId.HasValue)
            {
                ErrorMessage = "Device registration ID is missing.  Run Setup Manager to register device.";
                TaskItem.Log.Error(ErrorMessage);
                IsSuccess = false;
            }
            else
            {
                try
                {
                    // The whole zip is read into memory and sent as a byte array together with the
                    // collection date.
                    var diagnosticData = new DiagnosticZipDataDto
                    {
                        CollectionDate = _collectionDate,
                        ZipFile = File.ReadAllBytes(zipPath)
                    };

                    TaskItem.Log.Info($"Device collection uploading diagnostics zip for device ID [{registrationId}], collection date {diagnosticData.CollectionDate:yyyy-MM-dd}, zip size [{diagnosticData.ZipFile.Length}].");
                    var client = new ProfileConfigurationClient(_connectManager.WebServer, _connectManager.WebServerUseSsl, _connectManager.CredentialA, _connectManager.CredentialB);
                    // The upload is tagged as Manual.
                    client.UploadDiagnosticZip(registrationId.Value, diagnosticData, SoftwareManagementUploadType.Manual);
                    CallOnProgressChange();
                }
                catch (Exception ex)
                {
                    ErrorMessage = $"Diagnostics collector failed to upload data.\n{ex.Message}";
                    TaskItem.Log.Error(ErrorMessage, ex);
                    IsSuccess = false;
                    // Returning here skips the final cleanup, so the zip and temp folder remain
                    // after a failed upload.
                    return;
                }

                CleanUp(_diagnosticsTempFolder, zipPath);
                CallOnProgressChange();
            }
        }

        /// <summary>
        /// Copies one file into the temp folder under its own file name, overwriting any file of
        /// that name there. Missing files and copy errors are only logged and do not affect
        /// IsSuccess.
        /// </summary>
        private void CopyToTempFolder(string filePath)
        {
            if (!File.Exists(filePath))
            {
                TaskItem.Log.Info($"File does not exist, skippping. [{filePath}]");
                return;
            }

            TaskItem.Log.Info($"Adding log file to diagnostics: [{filePath}]");
            try
            {
                var fileInfo = new FileInfo(filePath);
                File.Copy(filePath, Path.Combine(_diagnosticsTempFolder, fileInfo.Name), true);
                CallOnProgressChange();
            }
            catch (Exception ex1)
            {
                TaskItem.Log.Error("Failed to copy file to temp folder.", ex1);
            }
        }

        private void CollectLogFiles()
        {
            var appLogFolder = Path.Combine(_igPath, "log_dir");
            var appLogFolderInfo = new DirectoryInfo(appLogFolder);
            // Application logs are matched by a date prefix, for example 20240305.* for 5 March
            // 2024. A missing log_dir is skipped.
            if (appLogFolderInfo.Exists)
                foreach (var logFile in appLogFolderInfo.GetFiles($"{_collectionDate:yyyyMMdd}.*")) CopyToTempFolder(logFile.FullName);

            // For today the current pelreToPay files (*.log) are taken; for past days the rotated
            // files ending in the date, for example *.2024-03-05.
            var pelreToSearchPattern = _collectionDate.Date == DateTime.Now.Date ? "*.log" : $"*.{_collectionDate:yyyy-MM-dd}";
            TaskItem.Log.Info($"pelreto pay search pattern: [{pelreToSearchPattern}]");

            var pelreToPath = Path.Combine(_igPath, @"pelreToPay\Programs\logs");
            TaskItem.Log.Info($"pelreto pay search dir: [{pelreToPath}]");

            // A missing folder is skipped, the same as a missing log_dir.
            if (Directory.Exists(pelreToPath))
            {
                var pelreToPayFolderInfo = new DirectoryInfo(pelreToPath);
                foreach (var logFile in pelreToPayFolderInfo.GetFiles(pelreToSearchPattern)) CopyToTempFolder(logFile.FullName);
            }
        }

        private void CollectIniFiles()
        {
            // Fixed configuration files under the Windows folder and the install path; any that are
            // missing are skipped with a log line.
            var applicationFiles = new[] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "profile.ini"), Path.Combine(OperatingSystemUtility.WindowsDirectory, "talronex.ini"), Path.Combine(OperatingSystemUtility.WindowsDirectory, "Pos2Pms.ini"), Path.Combine(OperatingSystemUtility.WindowsDirectory, "PmsBinMap.ini"), Path.Combine(_igPath, "POS_EXE", "pelreToPayConfig.ini"), Path.Combine(_igPath, "Programs", "PDSConfig.ini") };
            foreach (var applicationFile in applicationFiles) CopyToTempFolder(applicationFile);
        }

        /// <summary>
        /// Writes one CSV named EventLog-&lt;log name&gt;.csv for each log returned by
        /// EventLogReader.AvailableLogs. Each file has a header row and one row per entry written
        /// on the collection date. Only the message field is CSV-escaped, and each row is appended
        /// with a leading newline, so the file ends without a trailing newline.
        /// </summary>
        private void CollectEventLogs()
        {
            var eventFilter = new EventLogFilter { WrittenDate = _collectionDate.Date };
            foreach (var log in EventLogReader.AvailableLogs())
            {
                var logPath = Path.Combine(_diagnosticsTempFolder, $"EventLog-{log.LogName}.csv");
                try
                {
                    TaskItem.Log.Info($"Creating diagnostic event log [{logPath}]");
                    // The header is written with WriteAllText, which replaces any file of that
                    // name, and the rows are then appended.
                    File.WriteAllText(logPath,
                        "Category,CategoryNumber,EventId,EntryType,Message,Source,TimeWritten");
                    var eventReader = new EventLogReader(log);
                    var eventEntries = eventReader.Read(eventFilter);
                    foreach (var entry in eventEntries)
                    {
                        File.AppendAllText(logPath,
                            $"\n{entry.Category},{entry.CategoryNumber},{entry.EventId},{entry.EntryType},{entry.Message.ToEscapedCsv()},{entry.Source},{entry.TimeWritten}");
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one log is logged and the loop moves on to the next log; any
                    // partly written CSV stays in the folder and is zipped.
                    TaskItem.Log.Error($"Failed to read event log [{log.LogName}].", ex);
                }
                
                CallOnProgressChange();
            }
        }
    }
}
