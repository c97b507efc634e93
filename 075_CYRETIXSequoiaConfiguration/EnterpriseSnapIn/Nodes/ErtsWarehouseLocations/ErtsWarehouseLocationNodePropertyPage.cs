/*
 * Property page for a warehouse location scope node: the constructor builds the page's user
 * control and takes the title from that control's Tag, and cancelling reverts the location
 * entity's edits.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ErtsWarehouseLocations
{
    [Serializable]
    internal class ErtsWarehouseLocationNodePropertyPage : MmcPropertyPage
    {
        public ErtsWarehouseLocationNodePropertyPage(ScopeNode node)
            : base(node)
        {
            ChildControl = new ErtsWarehouseLocationNodePropertiesUserControl(this);
            Control = ChildControl as ErtsWarehouseLocationNodePropertiesUserControl;
            // The title comes from the control's Tag, so the control must set Tag in its
            // constructor.
            Title = Control.Tag.ToString();
        }

        protected override void OnCancel()
        {
            // If the parent node is not a warehouse location node, cancel returns without undoing
            // anything.
            ErtsWarehouseLocationNode locationNode = ParentNode as ErtsWarehouseLocationNode;
            if (locationNode == null)
            {
                return;
            }
            locationNode.ErtsWarehouseLocationEntity.Undo();
        }
    }
}
