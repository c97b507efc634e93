/*
 * Builds the action pane for a site node and handles its New command. ApplyActions resets the
 * verbs and items, then offers Activate or Deactivate depending on the site's current state.
 * CreateNewNode does not add anything itself; it forwards New to the parent site header's add
 * dialog.
 */
#region

using System;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Team;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    [Serializable]
    public class SiteMmcNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        public SiteMmcNodeActions(ScopeNode node)
            : base(node)
        {
        }

        public void ApplyActions()
        {
            // Refresh is the only standard verb enabled. Clearing the items before adding keeps
            // repeated calls, such as one after each save, from stacking duplicate items.
            ParentNode.EnabledStandardVerbs = Microsoft.ManagementConsole.StandardVerbs.Refresh;
            ParentNode.ActionsPaneItems.Clear();
            ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.NewNode, ConfigurationResources.NewNode, 0, "NewNode"));

            // Assumes ParentNode is a SiteMmcNode with SiteEntity set; otherwise the cast yields
            // null and the member access throws.
            if ((ParentNode as SiteMmcNode).SiteEntity.IsActive)
            {
                ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.Deactivate, ConfigurationResources.Deactivate,
                                                                                       0, "DeactivateNode"));
            }
            else
            {
                ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.Activate, ConfigurationResources.Activate,
                                                                                       3, "ActivateNode"));
            }
        }

        /// <summary>
        /// Each lookup returns quietly on failure. The node must be a SiteMmcNode under a
        /// SiteHeaderNode whose actions are StandardParentNodeActions. The dialog is then opened
        /// with the header's ChildNodeName.
        /// </summary>
        protected override void CreateNewNode()
        {
            SiteMmcNode node = ParentNode as SiteMmcNode;

            if (node == null)
            {
                return;
            }

            SiteHeaderNode siteHeaderNode = (node.Parent as SiteHeaderNode);

            if (siteHeaderNode == null)
            {
                return;
            }

            StandardParentNodeActions parentSnapinActions = siteHeaderNode.NodeActions as StandardParentNodeActions;

            if (parentSnapinActions == null)
            {
                return;
            }

            parentSnapinActions.DisplayAddDialog(siteHeaderNode.ChildNodeName);
        }
    }
}
