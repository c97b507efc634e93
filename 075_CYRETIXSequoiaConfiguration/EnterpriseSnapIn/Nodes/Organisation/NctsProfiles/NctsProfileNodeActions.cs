/*
 * Sets the console actions for an NCTS profile node: the standard Delete verb and nothing in the
 * actions pane.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    [Serializable]
    public class NctsProfileNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        #region Constructors

        public NctsProfileNodeActions(ScopeNode node) : base(node){}

        #endregion
        #region Public Methods

        public void ApplyActions()
        {
            // This is an assignment, not a combination, so Delete becomes the only enabled
            // standard verb.
            ParentNode.EnabledStandardVerbs = StandardVerbs.Delete;
            ParentNode.ActionsPaneItems.Clear();
        }

        #endregion
    }
}
