/*
 * Lookup result for the server directory and its Common\Configuration\wcfserviceclients.config.
 * The two flags report what exists, and the wrappers are filled only as far as the lookup got;
 * DirectoryWrapper is null when the directory is missing.
 */
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class WcfServiceClientsConfigFileObject
    {
        #region Properties

        public bool ServerDirectoryExists
        {
            get;
            set;
        }

        public IDirectoryWrapper DirectoryWrapper
        {
            get;
            set;
        }

        public bool ConfigFileExists
        {
            get;
            set;
        }

        public IFileWrapper FileWrapper
        {
            get;
            set;
        }

        #endregion
    }
}
