namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using System;
    using System.Collections.ObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using Microsoft.ManagementConsole;
    using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

    /// <summary>
    /// This class allows new Badges to be defined.
    /// </summary>
    [Serializable]
    internal class CustomsBadgeHeaderNodeActions : INodeActions
    {
        #region Data Members

        //---------
        // FILE-SCOPED DECLARATIONS
        //---------

        /// <summary>
        /// This is the parent node i.e. the CustomsBadgeHeaderNode
        /// </summary>
        private ScopeNode m_ParentNode;

        /// <summary>
        /// This is a collection of all of the user controls that
        /// are displayed on the property sheet of the 
        /// CustomsBadgeHeaderNode Node.
        /// </summary>
        private Collection<Type> m_PropertiesUserControlTypeCollection = new Collection<Type>();

        #endregion

        #region Constructors

        //---------
        // CONSTRUCTORS
        //---------

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="CustomsBadgeHeaderNodeActions"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        public CustomsBadgeHeaderNodeActions(ScopeNode node, Type propertiesUserControlType)
        {
            m_ParentNode = node;
            m_PropertiesUserControlTypeCollection.Add(propertiesUserControlType);
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CustomsBadgeHeaderNodeActions"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        public CustomsBadgeHeaderNodeActions(
                                      ScopeNode node,
                                      Collection<Type> propertiesUserControlTypes)
        {
            m_ParentNode = node;
            m_PropertiesUserControlTypeCollection = propertiesUserControlTypes;
        }

        #endregion

        #region Methods

        //---------
        // METHODS
        //---------

        /// <summary>
        /// Handles all Actions Pane events related to this node.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="status">The status.</param>
        public void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // Extract Badge Type via the item's tag property
            BadgeType badgeType = action.Tag as BadgeType;
            if (badgeType == null)
            {
                return;
            }

            // Obtain the list of controls to be displayed within the new record dialog
            CustomsBadgeController controller = new CustomsBadgeController();
            controller.ParentNode = m_ParentNode;
            controller.BadgeTypeEntity = badgeType;
            Collection<IPropertiesUserControl> propertiesForTheNewRecordForm =
                controller.GetBadgeControls();

            // Display the record form
            NewRecordForm recordForm = new NewRecordForm(
                                               ConfigurationResources.New +
                                               ' ' +
                                               ConfigurationResources.Badge,
                                               propertiesForTheNewRecordForm,
                                               m_ParentNode);
            m_ParentNode.SnapIn.Console.Show(recordForm);
        }

        /// <summary>
        /// Applies the actions.
        /// </summary>
        public void ApplyActions()
        {
            // Clear any existing Action Items
            m_ParentNode.ActionsPaneItems.Clear();

            // Get the list of Badge Types in current use within the system
            EntityList<BadgeType> badgeTypeList =
                ((CustomsBadgeHeaderNode)m_ParentNode).MainOrganisationNode.Manager.GetEntities<BadgeType>();

            // Sort the list in an ascending manner
            badgeTypeList.ApplySort(System.ComponentModel.ListSortDirection.Ascending);

            // Add a new-record action for each badge type
            foreach (BadgeType badgeTypeRow in badgeTypeList)
            {
                // Setup the Action Items
                m_ParentNode.ActionsPaneItems.Add(
                             new Microsoft.ManagementConsole.Action(
                                 ConfigurationResources.New +
                                 ConfigurationResources.Space +
                                 badgeTypeRow.BadgeTypeName.Trim() +
                                 ConfigurationResources.Ellipsis,
                                 ConfigurationResources.New +
                                 ConfigurationResources.Space +
                                 badgeTypeRow.BadgeTypeName.Trim(),
                                 0,
                                 badgeTypeRow));
            }
        }

        #endregion
    }
}
