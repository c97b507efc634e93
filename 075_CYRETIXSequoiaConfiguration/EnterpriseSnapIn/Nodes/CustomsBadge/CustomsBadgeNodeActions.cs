/*
 * Gives a badge node its MMC actions and passes requests for a new badge up to the header node
 * above it. ApplyActions sets the enabled standard verbs and a single New Node entry in the
 * actions pane. CreateNewNode finds the enclosing header node's action handler and hands it a
 * temporary action tagged with the current badge's type, so the header does the actual handling.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using System;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using Microsoft.ManagementConsole;
    using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

    /// <summary>
    /// This class allows new Badges to be defined.
    /// </summary>
    [Serializable]
    public class CustomsBadgeNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        #region Constructors

        //---------
        // CONSTRUCTORS
        //---------

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CustomsBadgeNodeActions"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        public CustomsBadgeNodeActions(
                                    ScopeNode node)
            : base(node)
        {
        }

        #endregion
        #region Methods

        //---------
        // METHODS
        //---------

        /// <summary>
        /// Applies the actions.
        /// </summary>
        public void ApplyActions()
        {
            // Assigning replaces the whole set, so only Properties and Rename are enabled and any
            // other standard verb, such as Delete, is off.
            ParentNode.EnabledStandardVerbs = StandardVerbs.Properties |
                                              StandardVerbs.Rename;

            // Clearing first stops repeated calls from stacking duplicate New Node entries.
            ParentNode.ActionsPaneItems.Clear();

            // The "NewNode" string is the tag that identifies this action when it is triggered.
            ParentNode.ActionsPaneItems.Add(
                new Microsoft.ManagementConsole.Action(
                    ConfigurationResources.NewNode,
                    ConfigurationResources.NewNode,
                    0,
                    "NewNode"));
        }

        /// <summary>
        /// Creates the new node.
        /// </summary>
        protected override void CreateNewNode()
        {
            // Each check below returns silently on a mismatch, so nothing happens unless this
            // badge node sits under a header node whose actions are header actions.
            CustomsBadgeNode currentNode = ParentNode as CustomsBadgeNode;
            if (currentNode == null)
            {
                return;
            }

            var parent = currentNode.Parent as CustomsBadgeHeaderNode;
            if (parent == null)
            {
                return;
            }

            CustomsBadgeHeaderNodeActions actions = parent.NodeActions as CustomsBadgeHeaderNodeActions;
            if (actions == null)
            {
                return;
            }

            Microsoft.ManagementConsole.Action tempAction =
                new Microsoft.ManagementConsole.Action();
            // The header receives this node's badge type through the tag. The cast throws if the
            // entity is not a BadgeDataRow.
            tempAction.Tag = ((BadgeDataRow)currentNode.BadgeEntity).BadgeType;
            actions.HandleActions(tempAction, null);
        }

        #endregion
    }
}
