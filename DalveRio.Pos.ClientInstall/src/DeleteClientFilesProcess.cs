/*
 * Stops services with StopAllRevelationServicesTask, then archives and deletes the client's files
 * and registry values with DeleteClientFilesTask, in that order. On a POS application server it
 * then starts the centralized configuration service again.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using System;

namespace DalveRio.Pos.ClientInstall
{
  public class DeleteClientFilesProcess : SetupManagerBaseProcess
  {
    public DeleteClientFilesProcess(IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
      : base(profileConfigurationClient, connectManager, operatingSystemUtility)
    {
      
    }

    public override void Run()
    {
      // Clearing first keeps a repeated Run from queueing the same tasks twice.
      _tasks.Clear();
      _tasks.Add(new StopAllRevelationServicesTask());
      _tasks.Add(new DeleteClientFilesTask(_connectManager));

      Log.Info($@"Running the following client delete files tasks:");
      foreach (var task in _tasks)
      {
        Log.Info($"\t - {task.TaskName}");
        PrepareTaskForUIDisplay(task);
      }

      var startTime = DateTime.Now;

      IsSucces = true;

      // RunTask's result is ignored here, so the delete task still runs if stopping services
      // fails.
      foreach (var task in _tasks)
        RunTask(task);

      var totaltTime = new TimeSpan(DateTime.Now.Ticks - startTime.Ticks);
      Log.Info($@">>> Deleting device files total time: {totaltTime:g}");

      if (OperatingSystemUtility.Instance.IsPosApplicatonServer)
      {
        var servicesTool = new ServicesTool();
        servicesTool.StartService("Revelation Centralized Configuration Service");
      }
    }
  }
}
