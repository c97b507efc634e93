/*
 * Behaviour that exposes a command to expand or collapse an item list. Setup receives the view,
 * the host item view object and the list presenter it will act on.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public interface IToggleExpandingListBehaviour
    {
        ICommand ToggleExpandingListCommand { get; }
        void Setup(IValidatableView view, IHostImportExportItemsViewObject viewObject, IExpandingItemListPresenter listPresenter);
    }
}
