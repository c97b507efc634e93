namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
    using CYRETIX.Sequoia.Configuration.Properties;
    using CYRETIX.Sequoia.MmcFramework;
    using Microsoft.ManagementConsole;
    using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

    #endregion Using Directives

    /// <summary>
    /// This is the profile header node.
    /// </summary>
    [NodeType("{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}")]
    [Serializable]
    internal class ProfileHeaderNode : ScopeNode
    {
        #region Field Variables

        /// <summary>
        ///  A reference to the organisation this Node is declared inside
        /// </summary>
        private readonly OrganisationNode m_MainOrganisationNode;

        #endregion Field Variables

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileHeaderNode"/> class.
        /// </summary>
        /// <param name="mainOrganisationNode">The main organisation node.</param>
        public ProfileHeaderNode(OrganisationNode mainOrganisationNode)
        {
            // Setup the protected field variables
            m_MainOrganisationNode = mainOrganisationNode;

            // MMC Specific
            // Setup Tool tip, Display Name, Images, Context Menu's
            DisplayName = ConfigurationResources.ConfigurationProfiles;
            Tag = m_MainOrganisationNode.DisplayName;
            ImageIndex = 9;
            SelectedImageIndex = 9;
            ChildNodeName = ConfigurationResources.ConfigurationProfile;

            // This node will be a single child
            NodeBehaviour = new StandardParentNodeBehaviour(this, "Child List", typeof(ParentListView));

            // Creates the Parent list view for this node
            NodeBehaviour.SetupNode();

            // Setup the Sub Item Display Names
            string[] paraList = {"List of all associated configuration profiles"};
            SubItemDisplayNames.AddRange(paraList);
        }

        #endregion Ctor

        #region Overridden Methods

        /// <summary>
        /// Called on expanding the associated parent node.
        /// </summary>
        /// <returns>A collection of <see cref="ScopeNode"/>s to expand below this node.</returns>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>();
        }

        #endregion Overridden Methods
    }
}
