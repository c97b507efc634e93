/*
 * Manages the external report generator executable. CreateProcess starts it with a hidden window
 * only when no process of that name is running, and Kill ends it only when exactly one is found.
 * Lookups use the name without .exe because GetProcessesByName matches that form, while the start
 * path comes from the file name with its extension.
 */
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    public class ReportGeneratorProcess
    {
        public void CreateProcess()
        {
            var existingProcess = Process.GetProcessesByName("CYRETIX.Sequoia.Reporting.ReportGenerator");

            Logger.Debug(x => x.Message("Existing process count {0}", existingProcess.Length));

            // Any existing instance, even several, counts as running, so each call starts at most
            // one process.
            if (existingProcess.Length > 0)
                return;

            DoCreateExternalProcess();
        }

        private void DoCreateExternalProcess()
        {
            Logger.Debug("Creating an external process...");

            var processStartInfo = new ProcessStartInfo
            {
                FileName = PathHelper.ResolvePath("CYRETIX.Sequoia.Reporting.ReportGenerator.exe"),
                WindowStyle = ProcessWindowStyle.Hidden
            };

            var process = Process.Start(processStartInfo);

            Logger.Debug(x => x.Message("Process ID of report generation process is {0}", process.Id));
        }

        public void Kill()
        {
            var process = Process.GetProcessesByName("CYRETIX.Sequoia.Reporting.ReportGenerator");
            Logger.Debug(x => x.Message("Found {0} processes running with name [CYRETIX.Sequoia.Reporting.ReportGenerator]", process.Length));
                
            // With zero matches or more than one, nothing is killed.
            if (process.Length == 1)
            {
                Logger.Debug(x => x.Message("Killing process [CYRETIX.Sequoia.Reporting.ReportGenerator]"));
                process[0].Kill();
            }
        }

        /// <summary>
        /// The logger is typed by the declaring class, which reflection finds from the static
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
