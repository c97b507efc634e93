/*
 * Scope node in the MMC snap-in tree that hosts the Azure AD authentication form under an email
 * configuration header node. The constructor stores the parent, view object, entity provider and
 * event aggregator, and takes SmtpConfigurations from the parent node. SetupChildNode must then be
 * called to give the node its caption, icon and its one form view. That form view's Tag is this
 * node, which is how SmtpAzureAdAuthenticationView.Initialize later reaches these properties
 * through ISmtpAzureAdAuthenticationChildNode.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.HeaderNode;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    public class SmtpAzureAdAuthenticationConfigurationChildNode : ScopeNode, ISmtpAzureAdAuthenticationChildNode
    {
        private readonly EmailConfigurationHeaderNode m_ParentNode;
        public SmtpAzureAdAuthenticationViewObject ViewObject { get; set; }
        public IDomainEntitiesProvider DomainEntitiesProvider { get; set; }
        public IList<ISmtpConfiguration> SmtpConfigurations { get; set; }
        public IEmailConfigurationEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Returns this instance as a ScopeNode so that callers holding only the interface can
        /// reach the MMC node itself.
        /// </summary>
        public ScopeNode Node
        {
            get { return this; }
        }

        public ScopeNode ParentNode
        {
            get { return m_ParentNode; }
        }

        public SmtpAzureAdAuthenticationConfigurationChildNode(EmailConfigurationHeaderNode parentNode,
            SmtpAzureAdAuthenticationViewObject viewObject, IDomainEntitiesProvider domainEntitiesProvider,
            IEmailConfigurationEventAggregator emailConfigurationEventAggregator)
        {
            m_ParentNode = parentNode;
            EventAggregator = emailConfigurationEventAggregator;
            ViewObject = viewObject;
            SmtpConfigurations = parentNode.SmtpConfigurations;
            DomainEntitiesProvider = domainEntitiesProvider;

        }
        public void SetupChildNode()
        {
            DisplayName = "Azure AD Authentication";
            ImageIndex = 27;
            SelectedImageIndex = 27;

            var fvd = new FormViewDescription
            {
                DisplayName = "Azure AD Authentication",
                ControlType = typeof(SmtpAzureAdAuthenticationView),
                Tag = this
            };

            ViewDescriptions.Add(fvd);
            // There is only one view description, so index 0 makes the Azure AD form the view MMC
            // shows for this node.
            ViewDescriptions.DefaultIndex = 0;
         }
    }
}
