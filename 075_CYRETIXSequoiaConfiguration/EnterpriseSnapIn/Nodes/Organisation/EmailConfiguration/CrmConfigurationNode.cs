/*
 * Adds the CRM e-mail configuration to the management console as a scope node plus a form view.
 * The node holds the SMTP configuration names and the event aggregator, and the view is where the
 * sender address and SMTP configuration are edited. SetupChildNode registers the view with the
 * node itself as the view's tag. When the console creates the view, Initialize reads that tag back
 * and builds a CrmConfigurationPresenter for the view and node. Initialize does not keep that
 * presenter; the view holds one only once SetPresenter is called, and Save depends on that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    /// <summary>
    /// The CRM e-mail configuration node: which SMTP configuration CRM mails are sent through, and from which address.
    /// </summary>
    [Serializable]
    public class CrmConfigurationNodeChildNode : ScopeNode, ICrmConfigurationNode
    {
        public CrmConfigurationNodeChildNode(List<SmtpCrmConfigurationServerConfigurationNameViewObject> smtpAuthenticationViewObjects,
            IEmailConfigurationEventAggregator eventAggregator)
        {
            SmtpAuthenticationViewObjects = smtpAuthenticationViewObjects;
            EventAggregator = eventAggregator;
        }

        public ScopeNode Node { get { return this; } }

        public List<SmtpCrmConfigurationServerConfigurationNameViewObject> SmtpAuthenticationViewObjects { get; set; }

        public IEmailConfigurationEventAggregator EventAggregator { get; set; }

        public void SetupChildNode()
        {
            ImageIndex = EnterpriseManagementSnapInConstants.ImgEmailConfiguration;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgEmailConfiguration;
            // Initialize casts Tag = this to ICrmConfigurationNode, so the node must keep
            // implementing that interface.
            ViewDescriptions.Add(new FormViewDescription { DisplayName = "CRM Configuration", ControlType = typeof(CrmConfigurationView), Tag = this });
            ViewDescriptions.DefaultIndex = 0;
        }
    }

    /// <summary>
    /// The view of the CRM e-mail configuration: sender address, SMTP configuration and Save.
    /// </summary>
    public class CrmConfigurationView : UserControl, IFormViewControl, ICrmConfigurationView
    {
        private readonly TextBox txtSenderEmailAddress = new TextBox { Dock = DockStyle.Top };
        /// <summary>
        /// DropDownList lets the user pick only from the listed configurations and not type a name.
        /// </summary>
        private readonly ComboBox cboServerConfiguration = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly BindingSource bsViewObject = new BindingSource();
        private ICrmConfigurationPresenter m_Presenter;

        public CrmConfigurationView()
        {
            var btnSave = new Button { Text = "Save", Dock = DockStyle.Top };
            // EndEdit first pushes pending edits in the bound controls into the view object, so
            // the presenter saves what is on screen.
            btnSave.Click += (sender, e) => { bsViewObject.EndEdit(); m_Presenter.SaveEmailConfiguration(); };
            // Top-docked controls stack in reverse order of adding, so the last label added ends
            // up at the top. Each label then sits above its field, with Save at the bottom.
            Controls.Add(btnSave);
            Controls.Add(cboServerConfiguration);
            Controls.Add(new Label { Text = "SMTP configuration", Dock = DockStyle.Top });
            Controls.Add(txtSenderEmailAddress);
            Controls.Add(new Label { Text = "Sender e-mail address", Dock = DockStyle.Top });
        }

        public void Initialize(FormView view)
        {
            Dock = DockStyle.Fill;
            new CrmConfigurationPresenter(this, (ICrmConfigurationNode)view.ViewDescriptionTag);
        }

        public void SetBindingSource(CrmConfigurationViewObject viewObject)
        {
            bsViewObject.DataSource = viewObject;
            txtSenderEmailAddress.DataBindings.Add("Text", bsViewObject, "SenderEmailAddress");
            // The binding names must match the view object's property names exactly as spelled.
            // Each call adds new bindings, so this is meant to be called once per view.
            cboServerConfiguration.DataBindings.Add("SelectedItem", bsViewObject, "SeletedServerConfiguration");
        }

        public void SetPresenter(ICrmConfigurationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void ShowMessageBox(string message, string caption, MessageBoxIcon icon)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

        public void ServerConfiguration(IList<SmtpCrmConfigurationServerConfigurationNameViewObject> serverConfigurationNames)
        {
            // Replaces the whole list, whereas UpdateServerConfigurationList appends one item
            // without checking for a duplicate.
            cboServerConfiguration.Items.Clear();
            foreach (var item in serverConfigurationNames)
            {
                cboServerConfiguration.Items.Add(item);
            }
        }

        public void UpdateServerConfigurationList(SmtpCrmConfigurationServerConfigurationNameViewObject newItem)
        {
            cboServerConfiguration.Items.Add(newItem);
        }
    }
}
