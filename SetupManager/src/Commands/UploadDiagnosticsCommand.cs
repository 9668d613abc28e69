/*
 * Runs an UploadDiagnosticDataTask synchronously on the calling thread. Each execution builds a
 * new task from a fresh ConnectManager, the shared OperatingSystemUtility and the current local
 * time.
 */
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using System;

namespace SetupManager.Commands
{
    public class UploadDiagnosticsCommand : CommandBase
    {
        #region Methods

        public override void Execute(object parameter)
        {
            var uploadDiagnosticDataTask =
                new UploadDiagnosticDataTask(new ConnectManager(),
                    OperatingSystemUtility.Instance, DateTime.Now);

            uploadDiagnosticDataTask.ProcessTask();
        }

        #endregion
    }
}
