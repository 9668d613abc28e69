using System.Collections.Generic;
using DalveRio.Pos.ClientInstall;

namespace DalveRio.Tests.ClientInstall
{
    /// <summary>The tasks that a process started, in order.</summary>
    internal sealed class StartedTasks : ITaskInvoker
    {
        public readonly List<TaskItem> Tasks = new List<TaskItem>();

        public void TaskStarted(TaskItem task) => Tasks.Add(task);
    }
}
