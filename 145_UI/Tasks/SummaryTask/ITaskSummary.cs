using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    /// <summary>
    /// Encapsulates summary information for an installation task.
    /// </summary>
    public interface ITaskSummary
    {
        /// <summary>
        /// Overall state of the installation task.
        /// </summary>
        InstallStateEnum InstallState { get; }

        /// <summary>
        /// A list of summary messages relating to steps undertaken while running the installation task.
        /// This is in a Key/Value pair.
        /// Item1 = a state of the particular process.
        /// Item2 = the status message
        /// </summary>
        List<Tuple<InstallStateEnum, string>> Messages { get; } 
    }
}
