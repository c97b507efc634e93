/*
 * Declares the presenter for validation results, built on the asynchronous data view presenter. It
 * exposes its view and a close command, takes the declaration view object to show results for, and
 * is told when its host closes.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public interface ISafetyAndSecurityDeclarationValidationPresenter : IBaseAsynchronousDataViewPresenter
    {
        ISafetyAndSecurityDeclarationValidationView View { get; }
        ICommand CloseViewCommand { get; }
        void ShowValidationResults(SafetyAndSecurityDeclarationViewObject viewObject);
        void HostClosed();
    }
}
