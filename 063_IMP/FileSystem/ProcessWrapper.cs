/*
 * Exposes process lookup and start through IProcessWrapper by calling System.Diagnostics.Process
 * directly.
 */
using System.Diagnostics;
using System.Linq;

namespace CYRETIX.Common.FileSystem
{
    public class ProcessWrapper : IProcessWrapper
    {
        public Process GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        public bool IsProcessRunning(string processName)
        {
            // The name is matched without its ".exe" extension, and any single match counts as
            // running.
            return Process.GetProcessesByName(processName).Any();
        }

        public Process Start(ProcessStartInfo info)
        {
            return Process.Start(info);
        }

        public Process Start(string filename)
        {
            return Process.Start(filename);
        }
    }
}
