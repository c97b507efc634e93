/*
 * Property page for an organisation node. It hosts an OrganisationNodePropertiesUserControl
 * created together with the page and takes its title from that control's Tag. Cancelling rolls
 * back pending changes on the parent node's organisation entity.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    [Serializable]
    public class OrganisationNodePropertyPage : MmcPropertyPage
    {
        public OrganisationNodePropertyPage(ScopeNode node): base(node)
        {
            ChildControl = new OrganisationNodePropertiesUserControl(this);
            Control = ChildControl as OrganisationNodePropertiesUserControl;
            // The control's Tag must be set by this point, otherwise ToString throws.
            Title = Control.Tag.ToString();
        }

        /// <summary>
        /// ParentNode is cast to OrganisationNode, so the page only works under such a node even
        /// though the constructor accepts any ScopeNode.
        /// </summary>
        protected override void OnCancel()
        {
            ((OrganisationNode)ParentNode).OrganisationEntity.Undo(); 
        }
    }
}
