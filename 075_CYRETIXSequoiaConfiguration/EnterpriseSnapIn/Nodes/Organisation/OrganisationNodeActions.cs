/*
 * Supplies the action handler for the organisation scope node: the node is passed to the shared
 * actions base class, and ApplyActions deliberately does nothing when invoked.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    [Serializable]
    public class OrganisationNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        public OrganisationNodeActions(ScopeNode node) : base(node)
        {
        }

        #region INodeActions Members

        public void ApplyActions()
        {
            // No action for this node
        }

        #endregion
    }
}
