namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using System;
    using System.Collections.ObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using Microsoft.ManagementConsole;
    using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

    /// <summary>
    /// This class depicts a node that will be displayed in 
    /// the Configuration Utility hierarchy which lists various
    /// Badge records.
    /// </summary>
    [Serializable]
    [NodeType("{B2F919D3-9100-4a5e-9438-57849FD4FC6B}")]
    public class CustomsBadgeHeaderNode : AbstractEnterpriseNodeBase
    {
        #region Properties

        //---------
        // FILE-SCOPED DECLARATIONS
        //---------

        /// <summary>
        /// Gets or sets the main organisation node.
        /// </summary>
        /// <value>The main organisation node.</value>
        internal OrganisationNode MainOrganisationNode { get; private set; }

        #endregion

        #region Constructors

        //---------
        // CONSTRUCTORS
        //---------

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="CustomsBadgeHeaderNode"/> class.
        /// </summary>
        public CustomsBadgeHeaderNode(OrganisationNode organisation)
        {
            MainOrganisationNode = organisation;

            // Set the node's display name and image index
            DisplayName = ConfigurationResources.Badges;
            ImageIndex = 15;
            SelectedImageIndex = 15;
            ChildNodeName = ConfigurationResources.Badge;

            // Define the node behaviour of this scope node
            NodeBehaviour = new StandardParentNodeBehaviour(this, "BadgeList", typeof(CustomsBadgeListView));
            NodeBehaviour.SetupNode();
            string[] subItemNames = { ConfigurationResources.ListOfAllAssociatedCustomsBadges };
            SubItemDisplayNames.AddRange(subItemNames);

            // Setup the node actions
            NodeActions = new CustomsBadgeHeaderNodeActions(this, typeof(CustomsBadgeNodePropertiesUserControl));
            NodeActions.ApplyActions();
        }

        #endregion

        #region Methods

        //---------
        // METHODS
        //---------

        /// <summary>
        /// Loads the child nodes.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Load corresponding records from the database via
            // a call to a method on the shared business object
            EntityList<Badge> badgeList =
                DatabaseCommands.GetBadgeEntityList(MainOrganisationNode.Manager);

            // Sort the list in an ascending manner
            badgeList.ApplySort(System.ComponentModel.ListSortDirection.Ascending);

            // Return newly constructed Child Nodes
            return CreateScopeNodesFromEntityList<CustomsBadgeNode, Badge>(
                                                   badgeList,
                                                   MainOrganisationNode);
        }

        #endregion
    }
}
