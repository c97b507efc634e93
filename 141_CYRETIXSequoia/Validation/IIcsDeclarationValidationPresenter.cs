/*
 * Declares the validation presenter. It shows validation results for a declaration view object,
 * exposes a command to close its view, and is told when its host closes.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    public interface IIcsDeclarationValidationPresenter : IBaseAsynchronousDataViewPresenter
    {
        IIcsDeclarationValidationView View { get; }

        ICommand CloseViewCommand { get; }

        void ShowValidationResults(IcsDeclarationViewObject viewObject);

        void HostClosed();
    }
}
