/*
 * Implements ITaskInvoker with a TaskStarted that ignores the given task and returns at once.
 */
using log4net;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
    public class NullTaskInvoker : ITaskInvoker
    {
        public void TaskStarted(TaskItem task)
        {
        }
    }
}
