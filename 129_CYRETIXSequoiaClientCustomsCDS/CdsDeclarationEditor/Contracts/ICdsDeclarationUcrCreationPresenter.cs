/*
 * Modal dialog presenter contract for UCR creation. Setup takes the declaration view object, and
 * AcceptChangesCommand exposes the accept action to the dialog's view.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationUcrCreationPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }
        
        void Setup(CdsDeclarationViewObject viewObject);
    }
}
