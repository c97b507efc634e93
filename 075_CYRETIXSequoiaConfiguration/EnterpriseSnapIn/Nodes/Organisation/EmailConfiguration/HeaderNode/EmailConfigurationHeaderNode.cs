/*
 * Builds an MMC scope node that groups SMTP email configurations under one parent. The constructor
 * resolves its services from a named Unity container and adds two actions-pane items. It then
 * fetches the SMTP configurations from the server and adds child nodes for them: one CRM
 * configuration node covering the whole list, then one node per Basic configuration, then one node
 * per Azure AD configuration. Choosing an action reaches OnAction, which matches the action's tag
 * and adds a new, blank child of the matching kind.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.HeaderNode
{
    [Serializable]
    [NodeTypeAttribute("{A092F70F-F81B-4B86-A068-032344DF6334}")]
    public class EmailConfigurationHeaderNode : ScopeNode
    {
        /// <summary>
        /// Obtained once in the constructor and used only by LoadConfigurationNodes to fetch the
        /// configuration list.
        /// </summary>
        private readonly IEmailConfigurationServiceClient m_EmailConfigurationServiceClient;
        /// <summary>
        /// These tag strings are given to the actions in the constructor and compared in OnAction,
        /// so both places always see the same value.
        /// </summary>
        private const string NODE_CREATION_TYPE_BASIC_AUTHENTICATION = "NewSmtpBasicAuthenticationNode";
        private const string NODE_CREATION_TYPE_AZURE_AD_AUTHENTICATION = "NewSmtpAzureAdAuthenticationNode";

        public IUnityContainer UnityContainer { get; set; }
        public IDomainEntitiesProvider DomainEntitiesProvider { get; set; }
        /// <summary>
        /// Filled by LoadConfigurationNodes before any Load method reads it; it holds the server's
        /// list and is not updated when OnAction adds a new node.
        /// </summary>
        public IList<ISmtpConfiguration> SmtpConfigurations { get; set; }
        public IEmailConfigurationEventAggregator EmailConfigurationEventAggregator { get; set; }

        public EmailConfigurationHeaderNode()
        {
            DisplayName = "Email Configuration";
            
            ImageIndex = 27;
            SelectedImageIndex = 27;

            // Every service this node uses is resolved from this one named container, so that
            // container must already have these interfaces registered.
            UnityContainer = new CYRETIX.Sequoia.Common.EnterpriseLibrary.UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            DomainEntitiesProvider = UnityContainer.Resolve<IDomainEntitiesProvider>();
            EmailConfigurationEventAggregator = UnityContainer.Resolve<IEmailConfigurationEventAggregator>();

            var serviceClientFactory = UnityContainer.Resolve<IServiceClientFactory>();
            m_EmailConfigurationServiceClient = serviceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>();

            // The fourth argument is the tag that OnAction checks; the second argument reuses the
            // display text as the description.
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(
                                     Properties.Resources.NewSmtpBasicAuthenticationNode,
                                     Properties.Resources.NewSmtpBasicAuthenticationNode,
                                     0, NODE_CREATION_TYPE_BASIC_AUTHENTICATION));
            ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(
                                     Properties.Resources.NewAzureAdAuthenticationNode,
                                     Properties.Resources.NewAzureAdAuthenticationNode,
                                     0, NODE_CREATION_TYPE_AZURE_AD_AUTHENTICATION));

            // The node calls the server from inside its constructor, so an exception from the
            // service client escapes the constructor and no node is created.
            LoadConfigurationNodes();
        }

        /// <summary>
        /// Menu actions are identified by tag, not by instance. A tag that is not a string becomes
        /// null under "as string" and matches neither constant. Each action runs at most one create
        /// method, because the two tags differ.
        /// </summary>
        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            var action1 = action as Microsoft.ManagementConsole.ActionsPaneItem;
            if (action1 != null && action1.Tag as string == NODE_CREATION_TYPE_BASIC_AUTHENTICATION)
                CreateSmtpBasicConfigurationNode();
            var action2 = action as Microsoft.ManagementConsole.ActionsPaneItem;
            if (action2 != null && action2.Tag as string == NODE_CREATION_TYPE_AZURE_AD_AUTHENTICATION)
                CreateSmtpAzureAdAuthenticationConfigurationNode();
        }

        private void LoadConfigurationNodes()
        {
            // This must run before the three Load calls, because each one enumerates
            // SmtpConfigurations; a null list would make them throw.
            SmtpConfigurations = m_EmailConfigurationServiceClient.GetSmtpConfigurations();
            // The call order sets the child order: the CRM node comes first, then the Basic nodes,
            // then the Azure AD nodes.
            LoadCrmConfigurationNode();
            LoadBasicAuthenticationNode();
            LoadAzureAuthenicationNode();
            
        }

        private void LoadCrmConfigurationNode()
        {
            var smtpCrmConfigurationManagerViewObjects = 
            new List<SmtpCrmConfigurationServerConfigurationNameViewObject> (); 
            // Every configuration goes into the CRM list, whatever its Type. An empty list still
            // yields a CRM node with no entries.
            foreach(var smtpConfiguration in SmtpConfigurations)
            {
                var crmConfigurationViewObject = new SmtpCrmConfigurationServerConfigurationNameViewObject(smtpConfiguration);
                smtpCrmConfigurationManagerViewObjects.Add(crmConfigurationViewObject);
            }
            var childNode  = new CrmConfigurationNodeChildNode(smtpCrmConfigurationManagerViewObjects, EmailConfigurationEventAggregator);
            childNode.SetupChildNode();
            childNode.DisplayName = "CRM Configuration";
            Children.Add(childNode);
        }

        private void LoadAzureAuthenicationNode()
        {
            // Only AzureActiveDirectory entries get a node here. A configuration of any other
            // type, apart from Basic, appears only in the CRM list.
            foreach (var smtpConfiguration in SmtpConfigurations.Where(x => x.Type == SmtpConfigurationType.AzureActiveDirectory))
            {
                var azureAuthenticationViewObject = new SmtpAzureAdAuthenticationViewObject(smtpConfiguration);
                var childNode = new SmtpAzureAdAuthenticationConfigurationChildNode(this, azureAuthenticationViewObject,
                                                                                    DomainEntitiesProvider,
                                                                                    EmailConfigurationEventAggregator);
                childNode.SetupChildNode();
                // The tree label is the stored configuration's Name and is set after
                // SetupChildNode runs.
                childNode.DisplayName = smtpConfiguration.Name;

                Children.Add(childNode);
            }
        }

        private void LoadBasicAuthenticationNode()
        {
            // The filter on Basic is the counterpart of the Azure AD filter, so no configuration
            // gets two authentication nodes.
            foreach (var smtpConfiguration in SmtpConfigurations.Where(x => x.Type == SmtpConfigurationType.Basic))
            {
                var basicAuthenticationViewObject = new SmtpBasicAuthenticationViewObject(smtpConfiguration);
                var childNode = new SmtpBasicAuthenticationConfigurationChildNode(this, basicAuthenticationViewObject,
                                                                                    EmailConfigurationEventAggregator);
                childNode.SetupChildNode();
                childNode.DisplayName = smtpConfiguration.Name;

                Children.Add(childNode);
            }
        }

        private void CreateSmtpAzureAdAuthenticationConfigurationNode()
        {
            // Wraps a new configuration entity created by DomainEntitiesProvider rather than one
            // fetched from the server. The node gets a placeholder name until that entity has its
            // own Name.
            var basicAuthenticationViewObject = new SmtpAzureAdAuthenticationViewObject(DomainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>());
            var childNode = new SmtpAzureAdAuthenticationConfigurationChildNode(this, basicAuthenticationViewObject,
                                                                                DomainEntitiesProvider,
                                                                                    EmailConfigurationEventAggregator);
            childNode.SetupChildNode();
            childNode.DisplayName = "New Azure Authentication";
            Children.Add(childNode);
        }

        private void CreateSmtpBasicConfigurationNode()
        {
            // Creates a new, empty entity for a Basic authentication node in the same way as the
            // Azure AD path, but this child type is not given DomainEntitiesProvider.
            var basicAuthenticationViewObject = new SmtpBasicAuthenticationViewObject(DomainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>());
            var childNode = new SmtpBasicAuthenticationConfigurationChildNode(this, basicAuthenticationViewObject,
                                                                                    EmailConfigurationEventAggregator);
            childNode.SetupChildNode();
            childNode.DisplayName = "New Basic Authentication";
            Children.Add(childNode);
        }

        /// <summary>
        /// Returns an empty collection because the constructor and OnAction add children straight
        /// to Children; nothing is loaded through this method.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>();
        }
    }
}
