/*
 * Archives a client's local data, then removes its setup files and registry values. Each step is
 * reported by changing the task name and raising a progress change. ProcessTask runs four steps in
 * order: archive the Data directory, back up the local databases and archive LSS_DB, delete
 * profile and configuration files, and remove the auto-run and Connect registry entries. The
 * install path is read from the registry once in the constructor, so later registry deletions do
 * not change the paths used.
 */
using System;
using System.IO;
using DalveRio.Pos.Client.DataAccess;

using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
  public class DeleteClientFilesTask : TaskItem
  {
    private readonly string _igPath;
    private readonly string _backupFolder;

    public override string TaskName => _taskName;
    public override int MaximumProgressValue => 10;

    /// <summary>
    /// Mutable so that TaskName follows the current step, which is changed before each progress
    /// change is raised.
    /// </summary>
    private string _taskName = "Deleting DalveRio client setup files and registry values.";
    public DeleteClientFilesTask(IClientConnectManager connectManager)
    {
      _igPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
      // The archive folder sits under the install path; for example, EnterpriseId 5 and StoreId 12
      // give <install path>\Archive\E_5_S_12.
      _backupFolder = Path.Combine(_igPath, "Archive", $@"E_{connectManager.EnterpriseId}_S_{connectManager.StoreId}");
    }

    public override void ProcessTask()
    {
      CurrentProgressValue = 0;
      CallOnProgressChange();

      // All four steps share one try block, so an exception in an earlier step skips the rest; a
      // failed Data archive leaves the profile files and registry keys in place. The error is
      // logged, not rethrown.
      try
      {
        if (!Directory.Exists(_backupFolder))
          Directory.CreateDirectory(_backupFolder);

        _taskName = "Archiving Data directory...";
        CallOnProgressChange();
        BackupDataDirectory();
        CallOnProgressChange();

        _taskName = "Archiving LSS_DB directory...";
        CallOnProgressChange();
        BackupLssDbDirectory();
        CallOnProgressChange();

        _taskName = "Deleting profile files...";
        CallOnProgressChange();
        DeleteProfileFiles();
        CallOnProgressChange();

        _taskName = "Deleting Connect key from registry...";
        CallOnProgressChange();
        DeleteRegistryKeys();
        CallOnProgressChange();
      }
      catch (Exception ex)
      {
        Log.Error("Failed to delete client setup files and registry values.", ex);
      }
    }

    private void BackupDataDirectory()
    {
      var sourceDirectory = Path.Combine(_igPath, "Data");
      if(!Directory.Exists(sourceDirectory))
        return;

      Log.Info($@"Archiving client data directory [{sourceDirectory}] to [{_backupFolder}]");
      foreach (var sourceFile in Directory.GetFiles(sourceDirectory, "*.*", SearchOption.AllDirectories))
      {
        // Replacing the source prefix keeps the subfolder layout, so <install path>\Data\Sub\a.dat
        // becomes <archive>\Sub\a.dat, and an existing archive file is overwritten.
        var targetFile = sourceFile.Replace(sourceDirectory, _backupFolder);
        Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
        File.Copy(sourceFile, targetFile, true);
      }

      Log.Info($@"Deleting directory [{sourceDirectory}]");
      // Deletion happens only after every copy succeeded, because a copy failure throws before
      // this line and leaves Data intact.
      Directory.Delete(sourceDirectory, true);
    }

    private void BackupLssDbDirectory()
    {
      //it_cfg and it_rlt database backup and purge
      var iniFileParser = new TalroNexIniFileParser();
      // Only a parseable true value for SQL in the LSS section triggers the database backup; a
      // missing or unparseable value counts as false.
      if (bool.TryParse(iniFileParser.GetValue("LSS", "SQL", "false"), out var isSqlExpress) && isSqlExpress)
      {
        try
        {
          var igClientDbManager = new IgClientDbManager();
          Log.Info("Backing up IGCLIENTDB it_cfg database...");
          var itCfgBackup = igClientDbManager.BackupDatabase("it_cfg");
          var itCfgBackupFileInfo = new FileInfo(itCfgBackup);
          var itCfgArchivePath = Path.Combine(_backupFolder, itCfgBackupFileInfo.Name);
          Log.Info($@"Archiving it_cfg backup [{itCfgBackup}] to [{itCfgArchivePath}]");
          File.Copy(itCfgBackup, itCfgArchivePath, true);

          Log.Info("Backing up IGCLIENTDB it_rlt database...");
          var itRltBackup = igClientDbManager.BackupDatabase("it_rlt");
          var itRltBackupFileInfo = new FileInfo(itRltBackup);
          var itRltArchivePath = Path.Combine(_backupFolder, itRltBackupFileInfo.Name);
          Log.Info($@"Archiving it_rlt backup [{itRltBackup}] to [{itRltArchivePath}]");
          File.Copy(itRltBackup, itRltArchivePath, true);

          // Tables are emptied only after both backup files are copied into the archive; any
          // failure in this block is logged, and the LSS_DB directory below is still archived.
          igClientDbManager.TruncateAllData();
        }
        catch (Exception ex)
        {
          Log.Error("Failed to backup and purge local IGCLIENTDB tables!", ex);
        }
      }

      //LssDb backup and removal
      var sourceDirectory = Path.Combine(_igPath, "LSS_DB");
      if (!Directory.Exists(sourceDirectory))
        return;

      Log.Info($@"Archiving client data directory [{sourceDirectory}] to [{_backupFolder}]");
      foreach (var sourceFile in Directory.GetFiles(sourceDirectory, "*.*", SearchOption.AllDirectories))
      {
        // LSS_DB files go into the same archive root as the Data files, so a file with the same
        // relative path replaces the earlier copy.
        var targetFile = sourceFile.Replace(sourceDirectory, _backupFolder);
        Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
        File.Copy(sourceFile, targetFile, true);
      }

      Log.Info($@"Deleting directory [{sourceDirectory}]");
      Directory.Delete(sourceDirectory, true);
    }

    private void DeleteRegistryKeys()
    {
      Log.Info("Deleting Setup Manager auto run key from registry.");
      OperatingSystemUtility.Instance.DeleteWindows32BitAutoRunKeyValue("Revelation SetupMgr");

      Log.Info("Deleting DalveRio Connect registry key.");
      OperatingSystemUtility.Instance.DeleteDalveRioClientConnectRegistryKey();
    }

    private void DeleteProfileFiles()
    {
      var appServer = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("IsAppServer");
      // The registry value is cast to int, and the flag is set only when it equals 1.
      var isPosApplicationServer = appServer != null && (int)appServer == 1;
      var profileParser = new ProfileIniFileParser();
      // On an application server, or when the profile id is 0, the five ini files in the Windows
      // directory are kept; the files after this block are deleted in either case.
      if (isPosApplicationServer || profileParser.ProfileId == 0)
      {
        Log.Info("Setup Manager is being run on the POS application server.  Skip deleting ini files in C:\\Windows.");
      }
      else
      {
        DeleteFile(Path.Combine(new [] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "profile.ini") }));
        DeleteFile(Path.Combine(new [] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "talronex.ini") }));
        DeleteFile(Path.Combine(new [] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "pos2pms.ini") }));
        DeleteFile(Path.Combine(new [] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "pmsBinMap.ini") }));
        DeleteFile(Path.Combine(new [] { Path.Combine(OperatingSystemUtility.WindowsDirectory, "FiscalConfig.ini") }));
      }

      DeleteFile(Path.Combine(OperatingSystemUtility.WindowsDirectory, "profiletemp.ini"));
      DeleteFile(Path.Combine(OperatingSystemUtility.WindowsDirectory, "ServiceManagerProxy.ini"));
      DeleteFile(Path.Combine(_igPath, @"Programs\PDSConfig.ini"));
      DeleteFile(Path.Combine(_igPath, @"Programs\APGDeviceInfo.ini"));
      DeleteFile(Path.Combine(_igPath,@"POS_DB","cmos.dat"));
      DeleteFile(Path.Combine(_igPath, @"POS_EXE\pelreToPayConfig.ini"));

      if (Directory.Exists(@"D:\Image"))
      {
        DeleteFile(Path.Combine(@"D:\Image", "ClientMgr.ini"));
        DeleteFile(Path.Combine(@"D:\Image", "IcdGroupMaster.dat"));
        DeleteFile(Path.Combine(@"D:\Image", "cmos.dat"));
      }

      // This check uses the IsPosApplicatonServer property, not the IsAppServer registry value
      // read above.
      if (!OperatingSystemUtility.Instance.IsPosApplicatonServer)
      {
        Log.Info("Deleting machines HOSTS file.");
        DeleteFile(Path.Combine(OperatingSystemUtility.WindowsDirectory, "System32", "drivers", "etc", "hosts"));
      }
    }

    private void DeleteFile(string filePath)
    {
      // A missing file is skipped, and delete errors are logged instead of thrown, so one locked
      // file does not stop the remaining deletions.
      if (!File.Exists(filePath))
        return;

      Log.Info($@"Deleting file [{filePath}]");
      try
      {
        File.Delete(filePath);
      }
      catch (Exception ex)
      {
        Log.Error($@"Failed to delete file [{filePath}].", ex);
      }
    }
  }
}
