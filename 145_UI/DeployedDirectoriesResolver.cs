/*
 * Lists the top-level subdirectories of a server directory that hold deployments, leaving out any
 * whose name reads as a version number, and caches that list on the instance after the first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class DeployedDirectoriesResolver : IDeployedDirectoriesResolver
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Null until the first GetDeployedDirectories call. After that, this same list is returned
        /// on every later call, whatever directory is passed.
        /// </summary>
        private IList<IDirectoryWrapper> m_DeployedDirectories;

        #region IDeployedDirectoriesResolver Members

        public IList<IDirectoryWrapper> GetDeployedDirectories(IDirectoryWrapper serverDirectory)
        {
            if (m_DeployedDirectories != null)
            {
                return m_DeployedDirectories;
            }

            Logger.Debug(x => x.Message("Getting all deployment directories from {0}", serverDirectory.FullName));

            m_DeployedDirectories = new List<IDirectoryWrapper>();

            foreach (var serverSubDirectory in serverDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly))
            {
                if (IsInstallDirectory(serverSubDirectory))
                {
                    Logger.Debug(x => x.Message("Ignoring directory {0}", serverSubDirectory.FullName));
                    continue;
                }

                Logger.Debug(x => x.Message("Including directory {0}", serverSubDirectory.FullName));
                m_DeployedDirectories.Add(serverSubDirectory);
            }

            return m_DeployedDirectories;
        }

        /// <summary>
        /// Treats a folder as an install folder when its name, with underscores turned into dots,
        /// parses as a Version. For example, "2_1_0" becomes "2.1.0" and is skipped, while "Web" or
        /// a lone "3" fails to parse and is kept.
        /// </summary>
        private bool IsInstallDirectory(IDirectoryWrapper directoryWrapper)
        {
            Version installedVersion;

            var converted = directoryWrapper.Name.Replace("_", ".");
            return Version.TryParse(converted, out installedVersion);
        }

        #endregion
    }
}
