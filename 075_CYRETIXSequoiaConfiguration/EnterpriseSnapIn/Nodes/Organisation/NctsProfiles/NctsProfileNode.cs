/*
 * Shows one NCTS profile as a console scope node with no children and deletes its database record
 * on request. SetupNode must run before anything else. It binds the profile and its organisation
 * node, builds the display and form view, and attaches NctsProfileNodeActions, which enable
 * Delete. DeleteUnderlyingRecord then uses the organisation node's Manager to remove the profile.
 * A save failure becomes an error dialog and a false result.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    [Serializable]
    [NodeType(@"{52838B47-052C-4BE7-8F2B-D77E0D0E30BD}")]
    internal class NctsProfileNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode
    {
        #region Properties

        #region Internal Properties

        internal NctsProfile NctsProfile { get; set; }
        internal OrganisationNode MainOrganisationNode { get; private set; }
        

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns an empty collection, so the node never shows children.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>();
        }

        public void SetupNode(Entity businessObject, OrganisationNode mainOrginisationNode)
        {
            // The cast goes through object, so an entity that is not an NctsProfile throws
            // InvalidCastException here.
            NctsProfile = (NctsProfile)(object)businessObject;
            MainOrganisationNode = mainOrginisationNode;
            // The display reads NctsProfile, so it has to be set first.
            SetupVisualDisplay();
            NodeActions = new NctsProfileNodeActions(this);
            NodeActions.ApplyActions();
        }

        private void SetupVisualDisplay()
        {
            DisplayName = NctsProfile.ProfileDescription;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgNctsProfileNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgNctsProfileNode;
            ChildNodeName = Properties.Resources.NctsProfileChildNodeDisplayName;
            // A single form view hosts NctsProfileUserControl and receives the profile through
            // Tag; DefaultIndex 0 below selects it.
            var profileDescriptor = new FormViewDescription
            {
                ControlType = typeof(NctsProfileUserControl),
                DisplayName = Properties.Resources.NctsProfileChildNodeDisplayName,
                Tag = NctsProfile
            };
            
            ViewDescriptions.Add(profileDescriptor);
            ViewDescriptions.DefaultIndex = 0;
        }

        public override bool DeleteUnderlyingRecord()
        {
            // A null entity has no record to delete, so it is rejected before the database is
            // touched.
            if (NctsProfile.IsNullEntity)
            {
                throw new InvalidOperationException("Unable to delete profile as it is invalid");
            }

            var deletionSuccessful = false;

            try
            {
                deletionSuccessful = DatabaseCommands.DeleteEntity(NctsProfile, MainOrganisationNode.Manager);
            }
            catch (PersistenceManagerSaveException)
            {
                // Only this save exception is caught. deletionSuccessful stays false, so the
                // caller gets false after the dialog, and other exceptions propagate.
                AdviseUserOfDeletionFailure();
            }

            return deletionSuccessful;
        }

        private void AdviseUserOfDeletionFailure()
        {
            var messageDescription = new MessageBoxParameters
                         {
                             Caption = ConfigurationResources.DeleteFailed,
                             Text = string.Format(ConfigurationResources.UnableToDeleteXCurrentlyInUse, @"NCTS Profile"),
                             Buttons = System.Windows.Forms.MessageBoxButtons.OK,
                             Icon = System.Windows.Forms.MessageBoxIcon.Error,
                         };

            SnapIn.Console.ShowDialog(messageDescription);
        }

        #endregion
    }
}
