/*
 * Asynchronous presenter contract for showing declaration validation results.
 * ShowValidationResults takes the declaration view object, CloseViewCommand exposes the close
 * action, and HostClosed is the host's parameterless call into the presenter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationValidationPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsDeclarationValidationView View { get; }

        ICommand CloseViewCommand { get; }
        void ShowValidationResults(CdsDeclarationViewObject viewObject);
        void HostClosed();
    }
}
