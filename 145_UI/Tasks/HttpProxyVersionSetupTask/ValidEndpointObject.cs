/*
 * Result of an endpoint probe. IsValidEndpoint and Endpoint are set together only when an echo
 * check passes, so Endpoint otherwise stays null. Errors starts empty, and GetValidEndpointObject
 * replaces it with the messages it collected.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    internal class ValidEndpointObject
    {
        #region Properties

        public bool IsValidEndpoint
        {
            get;
            set;
        }

        public string Endpoint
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

        public ValidEndpointObject()
        {
            Errors = new List<string>();
        }

        #endregion
    }
}
