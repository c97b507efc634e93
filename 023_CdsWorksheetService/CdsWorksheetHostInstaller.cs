/*
 * Registers the worksheet host as a Windows service when run by an installer tool, which finds
 * this class through the RunInstaller attribute and runs the two installers it adds.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    /// <summary>
    /// The CDS worksheet host installer.
    /// </summary>
    [RunInstaller(true)]
    public class CdsWorksheetHostInstaller : Installer
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsWorksheetHostInstaller"/> class.
        /// </summary>
        public CdsWorksheetHostInstaller()
        {
            // The service runs as the built-in NetworkService account, so no credentials are
            // supplied; username and password only matter for a user account.
            var serviceProcessInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService, 
                Password = null, 
                Username = null
            };

            // ServiceName is the key the service is registered under; DisplayName and Description
            // are only shown in service management tools.
            var serviceInstaller = new ServiceInstaller
            {
                Description = "Provides CDS Worksheet services for CYRETIX Sequoia", 
                ServiceName = "asmcdsworksheetsvc", 
                DisplayName = "CYRETIX Sequoia CDS Worksheet Service", 
            };

            // A ServiceInstaller needs a ServiceProcessInstaller in the same collection to supply
            // its process account, so both are added together.
            this.Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }

        #endregion
    }
}
