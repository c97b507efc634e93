/*
 * Supplies the actions pane for the NCTS profile header node. ApplyActions replaces every pane
 * item with a single New action and turns off the standard verbs. CreateNewNode creates a profile
 * entity with the organisation's manager and adds it as a new NctsProfileNode child.
 */
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using System;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles.HeaderNode
{  
    [Serializable]
    public class NctsProfileHeaderNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        private readonly ScopeNode m_ParentNode;

        /// <summary>
        /// The node must be an NctsProfileHeaderNode, because CreateNewNode casts it to one to
        /// reach its configuration node.
        /// </summary>
        public NctsProfileHeaderNodeActions(ScopeNode node)
            : base(node)
        {
            m_ParentNode = node;
        }

        public void ApplyActions()
        {
            m_ParentNode.ActionsPaneItems.Clear();
            m_ParentNode.EnabledStandardVerbs = StandardVerbs.None;

            m_ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.NewNode, ConfigurationResources.NewNode, 0, "NewNode"));
        }

        protected override void CreateNewNode()
        {
            NctsProfile newNctsProfile = NctsProfile.Create(((NctsProfileHeaderNode)m_ParentNode).ConfigurationNode.OrganisationNode.Manager);

            var nctsProfileNode = new NctsProfileNode();
            nctsProfileNode.SetupNode(newNctsProfile, ((NctsProfileHeaderNode)m_ParentNode).ConfigurationNode.OrganisationNode);
            nctsProfileNode.DisplayName = Properties.Resources.NctsProfileHeaderNodeNewProfileDisplayName;

            // The new profile node is added under the header node with the fixed new-profile
            // caption as its name.
            m_ParentNode.Children.Add(nctsProfileNode);
        }
    }
}
