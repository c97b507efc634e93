/*
 * Result of saving binding data. IsSaveOk reports success, and Errors holds messages; the
 * constructor starts that list empty so failures can be appended directly.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class SaveBindingDataResponse
    {
        #region Properties

        public bool IsSaveOk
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

        public SaveBindingDataResponse()
        {
            Errors = new List<string>();
        }

        #endregion
    }
}
