using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    /// <summary>
    /// MCP Gateway Application Settings presenter used in MMC
    /// </summary>
    public class ApplicationSettingsPresenter : IApplicationSettingsPresenter
    {
        //class contants
        private const string McpGatewayNameIdentifier = "asmmcpgw";

        /// <summary>
        ///  User control
        /// </summary>
        public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }

        /// <summary>
        /// Gateway settings object
        /// </summary>
        public McpGatewaySettings McpGatewaySettings { get; private set; }

        /// <summary>
        /// Binding source
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Gateway control - used to start, stop the gateway via a Windows GUI.
        /// </summary>
        protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mcpGatewaySettings"></param>
        public ApplicationSettingsPresenter(McpGatewaySettings mcpGatewaySettings)
        {
            McpGatewaySettings = mcpGatewaySettings;
            ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);
            SetupBindingSource();
            SetGatewayManagementControl();            
            ((Control)View).Text = Resources.ApplicationSettingsTabName;
            ApplicationSettingsUserControl.DefaultControls(null);
        }

        /// <summary>
        /// Sets up the gateway management user control
        /// </summary>
        private void SetGatewayManagementControl()
        {
            WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(
                McpGatewayNameIdentifier, Resources.ApplicationSettingsPresenterMcpGatewayFriendlyName);
            ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);
        }

        /// <summary>
        /// Sets up the binding source
        /// </summary>
        private void SetupBindingSource()
        {
            BindingSource = new BindingSource { DataSource = McpGatewaySettings }; 
            ApplicationSettingsUserControl.SetPasswordVerification(McpGatewaySettings.ProxyPassword);
        }

        /// <summary>
        /// Saves current settings to file
        /// </summary>
        /// <returns>Success</returns>
        public bool Save()
        {
            BindingSource.EndEdit();            
            McpGatewaySettings.SaveChanges();
            McpGatewaySettings.ReadSettings();
            BindingSource.DataSource = McpGatewaySettings;
            return true;
        }

        /// <summary>
        /// Gets a list of validation errors
        /// </summary>
        /// <returns>List of errors</returns>
        public Collection<string> GetErrorList()
        {
            var errorMessages = new Collection<string>();
            BindingSource.EndEdit();
            
            foreach (var validation in McpGatewaySettings.ValidateApplicationSettings())
            {
                errorMessages.Add(validation.ErrorMessage);
            }             

            return errorMessages;
        }

        /// <summary>
        /// IMmcHostedPresenter Members
        /// </summary>
        #region IMmcHostedPresenter

        /// <summary>
        /// View instance
        /// </summary>
        public object View
        {
            get
            {
                return ApplicationSettingsUserControl;
            }
        }

        #endregion
    }
}
