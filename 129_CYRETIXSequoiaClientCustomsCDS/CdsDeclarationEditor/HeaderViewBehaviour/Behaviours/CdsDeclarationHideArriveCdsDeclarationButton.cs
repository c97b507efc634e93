/*
 * Hides the button for arriving a declaration, with no condition on the user or the declaration.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class CdsDeclarationHideArriveCdsDeclarationButtonBehaviour : ICdsDeclarationViewBehaviour
    {

        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            // The controller forwards this only to a declaration editor host, so in a template
            // editor it has no effect.
            controller.HideArriveCdsDeclarationButton();
        }
    }
}
