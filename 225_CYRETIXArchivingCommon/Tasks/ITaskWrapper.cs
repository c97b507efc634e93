/*
 * Interface for running an action as a Task, leaving implementations to choose how.
 */
using System;
using System.Threading.Tasks;

namespace CYRETIX.Archiving.Common.Tasks
{
    public interface ITaskWrapper
    {
        Task Run(Action action);
    }
}
