// Written for the build (no file of the first commit holds it): the check the prerequisite task runs before an upgrade
// (release builds): the files of the installed server must not be held open by running programs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public class LockedFileProcessFinder : ILockedFileProcessFinder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True when no file below the server directory (state bag "ServerDirectory") is locked; otherwise lists the locked
        /// files and asks the user to close the programs holding them: Retry checks again, Cancel gives false.
        /// </summary>
        public bool CheckForLockedFiles(IDictionary<string, object> stateBag)
        {
            var serverDirectory = stateBag.SafeGetValue(Constants.ServerDirectory) as string;
            if (string.IsNullOrEmpty(serverDirectory) || !Directory.Exists(serverDirectory))
            {
                return true;
            }

            while (true)
            {
                var lockedFiles = Directory.GetFiles(serverDirectory, "*", SearchOption.AllDirectories).Where(IsLocked).ToList();
                if (!lockedFiles.Any())
                {
                    return true;
                }

                Logger.Warn(x => x.Message("{0} files of the server directory are locked", lockedFiles.Count));
                var message = "Close the programs that use these files, then choose Retry:\r\n" + string.Join("\r\n", lockedFiles.Take(20));
                if (MessageBox.Show(message, "Files in use", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) != DialogResult.Retry)
                {
                    return false;
                }
            }
        }

        private static bool IsLocked(string path)
        {
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
