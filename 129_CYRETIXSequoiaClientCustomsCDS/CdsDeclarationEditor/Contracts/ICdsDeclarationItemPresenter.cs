/*
 * Base contract for declaration item presenters, extended by the export and import item presenter
 * interfaces. It exposes add, remove, copy and list-toggle commands, a View typed as object, and
 * setup, teardown, read-only and template hooks.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationItemPresenter
    {
        /// <summary>
        /// Typed as object, so the contract ties callers to no particular view type.
        /// </summary>
        object View { get; }

        ICommand AddItemCommand { get; }

        ICommand RemoveItemCommand { get; }

        ICommand ToggleCpcProcedureCodesCommand { get; }

        ICommand ToggleCommodityCodesListCommand { get; }

        ICommand CopyItemCommand { get; }
        
        void SetupPresenter(CdsDeclarationViewObject viewObject);
        void TearDown();
        void ToggleReadOnlyState(bool isEditable);
        void SetupTemplate();
    }
}
