/*
 * Result of CopyConfigFile. IsCopyOk reports whether the copy succeeded, and Errors collects
 * messages; the constructor creates an empty list so failure paths can append directly.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class CopyConfigFileResponse
    {
        #region Properties

        public bool IsCopyOk
        {
            get;
            set;
        }

        public List<string> Errors
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public CopyConfigFileResponse()
        {
            Errors = new List<string>();
        }

        #endregion
    }
}
