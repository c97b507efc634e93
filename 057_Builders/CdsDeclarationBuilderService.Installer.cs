/*
 * Installs the program as a Windows service. The constructor adds two installers to Installers so
 * that install and uninstall handle them together. A process installer runs the service under the
 * built-in NetworkService account. A service installer sets the service's name, display name and
 * description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService
{
    /// <summary>
    /// RunInstaller(true) lets installation tools such as installutil find this class and run it
    /// when the assembly is installed.
    /// </summary>
    [RunInstaller(true)]
    public class CdsDeclarationBuilderServiceInstaller : Installer
    {
        private System.ComponentModel.IContainer components;       

        public CdsDeclarationBuilderServiceInstaller()
        {
            // Username and Password stay null because a built-in account such as NetworkService
            // needs no credentials.
            var serviceProcessInstaller = new ServiceProcessInstaller
                                          {
                                              Account = ServiceAccount.NetworkService, 
                                              Password = null, 
                                              Username = null
                                          };

            // ServiceName is the key the service control manager uses to identify the service, and
            // DisplayName is the label the services console shows.
            var serviceInstaller = new ServiceInstaller
                                   {
                                       Description = "Builds CDS Declarations for CYRETIX Sequoia",
                                       ServiceName = "asmcdsdeclnbuildsvc",
                                       DisplayName = "CYRETIX Sequoia CDS Declaration Builder Service",                                       
                                   };

            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when called from Dispose() and only if one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
   			this.components = new System.ComponentModel.Container();
        }
    }
}
