/*
 * Holds a binding name and its binding XML text, plus a list of error messages. The constructor
 * starts that list empty, so callers can add to Errors without checking for null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class AppConfigObject
    {
        #region Properties

        public string BindingName
        {
            get;
            set;
        }

        public string BindingXmlString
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

        public AppConfigObject()
        {
            Errors = new List<string>();
        }

        #endregion
    }
}
