/*
 * Process access: the current process, a running check by name, and starting processes.
 */
using System.Diagnostics;

namespace CYRETIX.Common.FileSystem
{
    public interface IProcessWrapper
    {
        Process GetCurrentProcess();
        bool IsProcessRunning(string processName);
        Process Start(ProcessStartInfo info);
        Process Start(string filename);
    }
}
