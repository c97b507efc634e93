using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.WindowsServiceControl
{
    public interface IServiceAccountController
    {
        /// <summary>
        /// Prompts the user to select a new service account and sets that service account to the specified service
        /// </summary>
        /// <param name="serviceName">Service to set the service account for</param>
        /// <param name="owner">Owner of the service account popup window if required</param>
        ServiceAccountStatus SetServiceAccount(string serviceName, IWin32Window owner);

        /// <summary>
        /// Gets the service account associated with the specified service
        /// </summary>
        /// <param name="serviceName">Service to lookup</param>
        string GetServiceAccount(string serviceName);

        /// <summary>
        /// Sets the services account for multiple services
        /// </summary>
        /// <param name="serviceNames">List of service to set the service account</param>
        /// <param name="owner">Owner of the service account popup window if required</param>
        /// <returns>Dictionary of services and thier associated status in setting the service account</returns>
        Dictionary<string, ServiceAccountStatus> SetServiceAccounts(IEnumerable<string> serviceNames, IWin32Window owner);
    }
}
