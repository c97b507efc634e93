/*
 * Defines the MMC scope node for the default SMTP basic authentication settings. The constructor
 * takes the entity provider and SMTP configuration list from the parent header node, along with
 * the shared event aggregator and view object. SetupChildNode then sets the caption and icon and
 * registers a single form view of SmtpBasicAuthenticationView. The form view's Tag is this node,
 * which lets the view reach the node's state.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Domain.Entities.Email;
    using Common.Domain.Factories;
    using HeaderNode;
    using Microsoft.ManagementConsole;

    public class SmtpBasicAuthenticationConfigurationChildNode : ScopeNode, ISmtpBasicAuthicationChildNode
    {
        private readonly EmailConfigurationHeaderNode m_ParentNode;

        public ScopeNode Node { get { return this; } }
        public ScopeNode ParentNode { get { return m_ParentNode; } }
        public SmtpBasicAuthenticationViewObject ViewObject { get; set; }
        public IDomainEntitiesProvider DomainEntitiesProvider { get; set; }
        public IList<ISmtpConfiguration> SmtpConfigurations { get; set; }

        public IEmailConfigurationEventAggregator EventAggregator { get; set; }

        public SmtpBasicAuthenticationConfigurationChildNode(EmailConfigurationHeaderNode headerNode, SmtpBasicAuthenticationViewObject viewObject,
            IEmailConfigurationEventAggregator emailConfigurationEventAggregator)
        {
            m_ParentNode = headerNode;
            EventAggregator = emailConfigurationEventAggregator;
            ViewObject = viewObject;
            DomainEntitiesProvider = headerNode.DomainEntitiesProvider;
            // The header node's list instance is shared, not copied, so changes made through
            // either node are visible to both.
            SmtpConfigurations = headerNode.SmtpConfigurations;
        }

        /// <summary>
        /// The constructor sets no display name or views, so this method must run before the node
        /// is shown.
        /// </summary>
        public void SetupChildNode()
        {

            DisplayName = "Default Basic Authentication Configuration";
            ImageIndex = 27;
            SelectedImageIndex = 27;

            FormViewDescription fromViewDescription = new FormViewDescription
            {
                DisplayName = "Smtp Basic Authentication",
                ControlType = typeof(SmtpBasicAuthenticationView),
                Tag = this
            };

            ViewDescriptions.Add(fromViewDescription);

            // The only registered description is at index 0, so it becomes the default view.
            ViewDescriptions.DefaultIndex = 0;

        }

    }
}
