/*
 * Checks for locked files using a shared string-keyed state bag and returns a flag.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public interface ILockedFileProcessFinder
    {
        bool CheckForLockedFiles(IDictionary<string, object> stateBag);
    }
}
