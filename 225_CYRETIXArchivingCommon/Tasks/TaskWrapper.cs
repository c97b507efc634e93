/*
 * Implements the interface by queuing the action on the thread pool with Task.Run and returning
 * that task.
 */
using System;
using System.Threading.Tasks;

namespace CYRETIX.Archiving.Common.Tasks
{
    internal class TaskWrapper : ITaskWrapper
    {
        public Task Run(Action action)
        {
            return Task.Run(action);
        }
    }
}
