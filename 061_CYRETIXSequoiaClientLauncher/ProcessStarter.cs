using System.Diagnostics;
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    /// <summary>
    ///     A class used to support starting the Sequoia Client
    /// </summary>
    public class ProcessStarter
    {
        /// <summary>
        ///     The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        ///     Starts the process specified by the path
        /// </summary>
        /// <param name="path">This is the path of the process to be started.</param>
        public void StartProcess(string path)
        {
            Logger.Debug(message => message.Message("Configuring to start process {0}", path));
            ProcessStartInfo startInfo = new ProcessStartInfo(path);
            startInfo.WorkingDirectory = Path.GetDirectoryName(path);
            if (File.Exists(path))
            {
                Logger.Debug(message => message.Message("File exists: about to start process {0}", path));
                Process.Start(startInfo);
            }
            else
            {
                Logger.Error("File not found - did not attempt to start process...");
                throw new FileNotFoundException("Unable to start process", path);
            }
        }
    }
}
