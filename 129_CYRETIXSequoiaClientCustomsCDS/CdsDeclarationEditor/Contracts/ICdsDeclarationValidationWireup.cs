/*
 * Declares a behaviour that configures a declaration editor view. ConfigureView receives the
 * ViewLogicBehaviourController, the header and item presenters and the declaration view object,
 * and the behaviour factory contract returns lists of these behaviours.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationViewBehaviour
    {
        void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter,
                           ICdsDeclarationItemPresenter itemPresenter,
                           CdsDeclarationViewObject viewObject);
    }
}
