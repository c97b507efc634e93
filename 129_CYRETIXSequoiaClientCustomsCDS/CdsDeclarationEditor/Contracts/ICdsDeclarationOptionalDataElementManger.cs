/*
 * Contract for optional data elements by regime. ManageDeclarationRegime takes the view object,
 * the standard import header presenter, the full supplementary import item presenter and a
 * regime-manageable view, while HandleRegimeChanged takes only the view object.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationOptionalDataElementManager
    {
        void ManageDeclarationRegime(CdsDeclarationViewObject viewObject, IImportStandardCdsDeclarationHeaderPresenter headerPresenter, ICdsImportFullSupplementaryDeclarationItemPresenter itemPresenter, IRegimeManageableView view);
        void HandleRegimeChanged(CdsDeclarationViewObject viewObject);
    }
}
