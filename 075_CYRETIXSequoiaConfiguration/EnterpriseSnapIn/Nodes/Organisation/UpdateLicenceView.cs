/*
 * Provides the licence update panel used both by the hosted presenter and by a property page.
 * Clicking its button asks the licence update service to fetch and apply the latest licence, and
 * the outcome is reported through the console dialog of the organisation node's snap-in. The
 * property page interface members do nothing and report success with no errors.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceUpdateService;
using Microsoft.Practices.Unity;
using IMMCUserControl = CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedView;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public partial class UpdateLicenceView : PropertyUserControl, CYRETIX.Sequoia.MmcFramework.IPropertiesUserControl, IMMCUserControl
    {
        private UpdateLicencePresenter m_Presenter;
        private readonly OrganisationNode m_OrganisationNode;

        #region IMMCUserControl Members

        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        #endregion

        /// <summary>
        /// Sets the presenter and the organisation node; the property page constructor below sets
        /// neither of them.
        /// </summary>
        public UpdateLicenceView(UpdateLicencePresenter presenter, OrganisationNode organisationNode)
        {
            this.m_Presenter = presenter;
            this.m_OrganisationNode = organisationNode;
            InitializeComponent();
            // Tag holds the caption, and the property page reads it back as its title.
            Tag = "Update Sequoia Licence";
        }

        public UpdateLicenceView(MmcPropertyPage parentPage)
            : base(parentPage)
        {
            InitializeComponent();
            Tag = "Update Sequoia Licence";
        }

        #region IPropertiesUserControl Members

        public void DefaultControls(ScopeNode parentNode)
        {
        }

        public bool SaveData()
        {
            return true;
        }

        public void UpdateParentNode()
        {
        }

        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }

        #endregion

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
        }

        /// <summary>
        /// The button is disabled first so the request cannot be sent twice while it is in
        /// progress. It stays disabled after success and is re-enabled only when the service call
        /// or the success dialog throws, so the user can retry. The exception's message is appended
        /// to the error dialog text.
        /// </summary>
        private void OnBtnUpdateLicenceClick(object sender, EventArgs e)
        {
            btnUpdateLicence.Enabled = false;
            try
            {
                var serviceClientFactory = new UnityContainerFactory().GetContainer().Resolve<IServiceClientFactory>();
                var licenceUpdateService = serviceClientFactory.GetServiceClient<ILicenceUpdateServiceClient>();
                licenceUpdateService.UpdateLicence();
                m_OrganisationNode.SnapIn.Console.ShowDialog(new Microsoft.ManagementConsole.Advanced.MessageBoxParameters
                {
                    Buttons = MessageBoxButtons.OK,
                    Caption = "Update licence",
                    Icon = MessageBoxIcon.Information,
                    Text = "The latest licence will be downloaded and applied."
                });
            }
            catch (Exception ex)
            {
                m_OrganisationNode.SnapIn.Console.ShowDialog(new Microsoft.ManagementConsole.Advanced.MessageBoxParameters
                {
                    Buttons = MessageBoxButtons.OK,
                    Caption = "Update licence",
                    Icon = MessageBoxIcon.Error,
                    Text = string.Format("An unexpected exception occured when attempting to schedule a licence download. {0}", ex.Message)
                });
                btnUpdateLicence.Enabled = true;                 
            }
        }
    }
}
