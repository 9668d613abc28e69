/*
 * Declares a callback that is handed each task when it starts.
 */
namespace DalveRio.Pos.ClientInstall
{
    public interface ITaskInvoker
    {
        void TaskStarted(TaskItem task);
    }

}
