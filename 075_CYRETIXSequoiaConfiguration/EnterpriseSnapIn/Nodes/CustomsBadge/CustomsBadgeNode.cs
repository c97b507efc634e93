namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ErtsWarehouseLocations;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using Microsoft.ManagementConsole;
    using Microsoft.ManagementConsole.Advanced;
    using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

    /// <summary>
    /// This class depicts a node that will be displayed in 
    /// the Configuration Utility hierarchy which lists
    /// Badge data.
    /// </summary>
    [Serializable]
    [NodeType("{98A729D2-5363-4e10-A346-24B3D3CEF614}")]
    internal class CustomsBadgeNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode
    {
        #region Properties

        //---------
        // MEMBERS
        //---------

        /// <summary>
        /// Gets or sets the badge entity.
        /// </summary>
        /// <value>The badge entity.</value>
        internal Badge BadgeEntity { get; private set; }

        /// <summary>
        /// Gets or sets the main organisation node.
        /// </summary>
        /// <value>The main organisation node.</value>
        internal OrganisationNode MainOrganisationNode { get; private set; }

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
            Collection<ScopeNode> nodeCollection = new Collection<ScopeNode>();

            // Only Erts badges have warehouse locations as child nodes
            if (BadgeEntity.BadgeType == BadgeTypeDataRow.Erts(BadgeEntity.PersistenceManager))
            {
                nodeCollection.Add(new ErtsWarehouseLocationHeaderNode(this));
            }

            return nodeCollection;
        }

        /// <summary>
        /// Sets up the visual elements of the node.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        public void SetupNode(Entity businessObject, OrganisationNode mainOrginisationNode)
        {
            BadgeEntity = (Badge)businessObject;
            MainOrganisationNode = mainOrginisationNode;

            // Setup the visual display of the node within MMC
            SetupVisualDisplay();

            // Setup the node actions
            NodeActions = new CustomsBadgeNodeActions(this);
            NodeActions.ApplyActions();
        }

        /// <summary>
        /// Sets up the visual display.
        /// </summary>
        private void SetupVisualDisplay()
        {
            // Set the node's display name and image index
            DisplayName = GetDisplayName();
            ImageIndex = 14;
            SelectedImageIndex = 14;
            ChildNodeName = ConfigurationResources.Badge;
            // Store some supplementary information in the node subitems section
            SubItemDisplayNames.Add(BadgeEntity.BadgeType == null ||
                                    BadgeEntity.BadgeType.IsNullEntity
                                        ? String.Empty
                                        : BadgeEntity.BadgeType.BadgeTypeName);
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        private string GetDisplayName()
        {
            return (BadgeEntity.UnLocation == null || BadgeEntity.UnLocation.IsNullEntity)
                       ? BadgeEntity.Role
                       : String.Format("{0} [{1}]", BadgeEntity.Role,
                                       BadgeEntity.UnLocation.IsOceanPort
                                           ? BadgeEntity.UnLocation.Code
                                           : BadgeEntity.UnLocation.IataPortCode);
        }

        /// <summary>
        /// Deletes the underlying record.
        /// </summary>
        /// <returns>True if the record was deleted, otherwise false.</returns>
        public override bool DeleteUnderlyingRecord()
        {
            Badge entityToDelete = PrepareToDeleteRecord();
            return DeleteRecord(entityToDelete);
        }

        /// <summary>
        /// Prepares to delete record.
        /// </summary>
        private Badge PrepareToDeleteRecord()
        {
            // Get the business object related to this node
            Badge entity = BadgeEntity;

            if (entity == null)
            {
                // Throw an exception as the business object is invalid
                throw new InvalidOperationException(ConfigurationResources.UnableToDeleteBadgeAsEntityIsInvalid);
            }


            // Remove any associated references to this Badge before attempting to delete it
            foreach (Gateway gateway in entity.Gateways)
            {
                entity.RemoveGatewayFromBadge(gateway);
            }

            entity.EndEdit();

            return entity;
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        /// <param name="entityToDelete">The entity to delete.</param>
        /// <returns>True if the record or business object is deleted, otherwise false.</returns>
        private bool DeleteRecord(Entity entityToDelete)
        {
            bool success = false;

            try
            {
                // Perform the deletion via a call to one of the shared methods
                success = DatabaseCommands.DeleteEntity(entityToDelete,
                                                        ((OrganisationNode)
                                                         MainOrganisationNode).
                                                            Manager);
            }
            catch (PersistenceManagerSaveException)
            {
                AdviseUserOfDeletionFailure();
            }
            return success;
        }

        /// <summary>
        /// Adivse user if deletion fails.
        /// </summary>
        private void AdviseUserOfDeletionFailure()
        {
            MessageBoxParameters messageBoxParams = new MessageBoxParameters
                                                        {
                                                            Caption = ConfigurationResources.DeleteFailed,
                                                            Text = String.Format(ConfigurationResources.UnableToDeleteXCurrentlyInUse,
                                                                                 ConfigurationResources.Badge),
                                                            Buttons = MessageBoxButtons.OK,
                                                            Icon = MessageBoxIcon.Hand
                                                        };

            SnapIn.Console.ShowDialog(messageBoxParams);
        }

        /// <summary>
        /// Called when [add property pages].
        /// </summary>
        /// <param name="propertyPageCollection">The property page collection.</param>
        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            propertyPageCollection.Add(
                new CustomsBadgeNodePropertyPage(this, ((BadgeDataRow)BadgeEntity).BadgeType));
        }

        #endregion
    }
}
