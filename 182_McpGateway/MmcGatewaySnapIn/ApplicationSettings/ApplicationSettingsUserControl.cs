using System;
using System.Windows.Forms;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    /// <summary>
    /// This is a concrete user control for the Application settings, hosted in mmc
    /// </summary>
    public partial class ApplicationSettingsUserControl : UserControl, IApplicationSettingsUserControl, IMmcHostedView
    {
        /// <summary>
        /// Presenter associated with this view
        /// </summary>
        protected IApplicationSettingsPresenter Presenter { get; private set; }

        /// <summary>
        /// Presenter associated with this hosted view
        /// </summary>
        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return Presenter; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="presenter">Presenter associated with this view.</param>
        public ApplicationSettingsUserControl(IApplicationSettingsPresenter presenter)
        {
            this.Presenter = presenter;
            InitializeComponent();
        }

        /// <summary>
        /// When a node in an MMC or report tied to a user control that implements this interface is TreeSelected, this method will be invoked and the appropriate
        /// default values will be loaded into the users view before it is shown.
        /// </summary>
        /// <param name="parentNode"></param>
        public void DefaultControls(ScopeNode parentNode)
        {            
            cbmApplicationSettings.BindingSource = this.Presenter.BindingSource;
            OnUseProxyCheckBoxCheckedChanged(null, null); 
        }

        /// <summary>
        /// When a node in an MMC or report tied to a user control that implements this interface is TreeSelected and the save operation
        /// is invoked, this method will be invoked prior to the actual save operation (usually panel commit) to ensure that the user's data is valid.
        /// Any code that needs to be invoked to properly ready the controls data for commit should be contained in this method.  
        /// </summary>
        /// <returns>True on success, false on failure</returns>
        public bool SaveData()
        {
            return Presenter.Save();
        }
            
        /// <summary>
        /// When a node in an MMC or report tied to a user control that implements this interface is TreeSelected, this method will be invoked following the execution of 
        /// SaveData, when the changed data has been successfully committed. This method will gather any data that would be needed to properly update the parent node.
        /// </summary>
        public void UpdateParentNode()
        {
        }

        /// <summary>
        /// Gets a collection of error messages associated with this control.
        /// </summary>
        /// <returns>Collection of error messages</returns>
        public Collection<string> GetErrorList()
        {
            var errors = Presenter.GetErrorList();
            if (chkUseProxy.Checked && (txtVerifyPassword.Text != txtProxyPassword.Text))
            {
                errors.Add(Resources.
                               McpGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage);    
            }
            return errors;
        }

        /// <summary>
        /// When a node in an MMC or report tied to a user control that implements this interface is Created, this method will be invoked to
        /// allow the user to populate default values that are associated with this new tree node that will be inserted under the selected ParentNode.             
        /// </summary>
        /// <param name="parentNode">Selected parent node in the tree control</param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            //not a valid call
        }

        /// <summary>
        /// Sets Password verify field
        /// </summary>
        /// <param name="password"></param>
        public void SetPasswordVerification(string password)
        {
            txtVerifyPassword.Text = password;
        }

        /// <summary>
        /// Enables or disables the proxy information controls, such as server name, port, etc
        /// </summary>
        private void OnUseProxyCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            Editability editability = chkUseProxy.Checked ? Editability.Editable : Editability.Disabled;
            SetEditability(txtProxyServerName, editability);
            SetEditability(nudProxyPort, editability);
            SetEditability(txtProxyLoginName, editability);
            SetEditability(txtProxyPassword, editability);
            txtVerifyPassword.Enabled = editability == Editability.Editable;
        }

        /// <summary>
        /// Sets the editability of the control
        /// </summary>
        /// <param name="control">The control to set</param>
        /// <param name="editability">the editability to set the control</param>
        private void SetEditability(Control control, Editability editability)
        {
            ((ControlBindingDescriptor) cbmApplicationSettings.Descriptors.Get(control)).DataConverter.Editability =
                editability;
        }

        /// <summary>
        /// Sets the Gateway Service Management control
        /// </summary>
        /// <param name="control">The gateway service management control</param>
        public void SetGatewayServiceManagementControl(Control control)
        {
            SuspendLayout();
            pnlGatewayControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }
    }
}
