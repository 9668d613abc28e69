/*
 * Reinstalls a device's client at a given version. It downloads and unpacks that version's client
 * package, then runs InstallSetupManagerTask directly. Afterwards it either exits the interactive
 * UI or, when not interactive, relaunches Setup Manager with -q --installpay.
 */
using System;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
  public class InstallToSepecificSetupManagerVersionProcess : SetupManagerBaseProcess
  {
    private readonly Version _version;
    private readonly DeviceSetupState _setupState;

    public InstallToSepecificSetupManagerVersionProcess(Version version, DeviceSetupState setupState, IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility) 
        : base(profileConfigurationClient, connectManager, operatingSystemUtility)
    {
      _version = version;
      _setupState = setupState;
      SetupState = setupState;
    }

    public override void Run()
    {
      _tasks.Clear();
      _tasks.Add(new DownloadClientZipTask(_version, _connectManager, OperatingSystemUtility.Instance));
      _tasks.Add(new UnpackClientZipTask(_version));

      Log.Info($@"Running the following client reconfiguration to specific version tasks:");
      foreach (var task in _tasks)
      {
        Log.Info($"\t - {task.TaskName}");
        PrepareTaskForUIDisplay(task);
      }

      var startTime = DateTime.Now;

      IsSucces = true;

      foreach (var task in _tasks)
      {
        // The first task that reports failure ends Run, so the install step is never reached after
        // a failed download or unpack.
        if (!RunTask(task))
          return;
      }

      var totaltTime = new TimeSpan(DateTime.Now.Ticks - startTime.Ticks);
      // Format g prints a short span; for example, 65.5 seconds shows as 0:01:05.5.
      Log.Info($@">>> Device reconfiguration setup total time: {totaltTime:g}");

      // Created and run outside _tasks, so it is not prepared for UI display and does not go
      // through RunTask.
      var installSetupManagerTask =
        new InstallSetupManagerTask(false, _setupState.IsQuietMode, true, !Environment.UserInteractive);
      installSetupManagerTask.ProcessTask();

      if (Environment.UserInteractive)
      {
        Log.Info("Exiting Setup Mananger UI.");
        Environment.Exit(0);
      }
      else
        LaunchSetupManagerProcess($@"-q --installpay");
    }
  }
}
