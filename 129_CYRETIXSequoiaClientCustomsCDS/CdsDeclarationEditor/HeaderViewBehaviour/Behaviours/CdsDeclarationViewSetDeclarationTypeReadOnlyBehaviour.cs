/*
 * Makes the declaration type read only once the declaration has a movement reference number.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour : ICdsDeclarationViewBehaviour
    {
        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            // A null or empty MRN leaves the type editable.
            if (string.IsNullOrEmpty(viewObject.MovementReferenceNumber))
                return;

            headerPresenter.SetDeclarationTypeReadOnly();
        }
    }
}
