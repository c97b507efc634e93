/*
 * Result of UpdateWcfServiceClientConfig. IsUpdateOk defaults to false and is set true only after
 * the config is saved; Errors starts empty and receives the message for whichever check failed.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class UpdateWcfServiceClientConfigObject
    {
        #region Properties

        public bool IsUpdateOk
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

        public UpdateWcfServiceClientConfigObject()
        {
            Errors = new List<string>();
        }

        #endregion
    }
}
