/*
 * Base presenter contract for a declaration header. It is set up with the declaration view object
 * and torn down afterwards, with switches for read-only state, template mode and hiding warehouse
 * site controls.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationHeaderPresenter
    {
        ICdsDeclarationHeaderView View { get; }

        void SetupPresenter(CdsDeclarationViewObject declarationToPresent);
        void TearDown();

        void ToggleReadOnlyState(bool isEditable);
        void SetBadgeReadOnly();

        void SetupTemplate();

        void SetDeclarationTypeReadOnly();

        void HideWarehouseSiteControls();
    }
}
