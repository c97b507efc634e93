/*
 * Wraps UpdateLicenceView in an MMC property page and uses the view's Tag as the page title;
 * cancelling the page undoes pending changes on the parent organisation node's entity.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    [Serializable]
    public class UpdateLicenceViewPropertyPage : MmcPropertyPage
    {
        public UpdateLicenceViewPropertyPage(ScopeNode node)
            : base(node)
        {
            base.ChildControl = new UpdateLicenceView(this);
            base.Control = (base.ChildControl as UpdateLicenceView);
            base.Title = base.Control.Tag.ToString();
        }
        
        protected override void OnCancel()
        {
            ((OrganisationNode)ParentNode).OrganisationEntity.Undo();
        }
    }
}
