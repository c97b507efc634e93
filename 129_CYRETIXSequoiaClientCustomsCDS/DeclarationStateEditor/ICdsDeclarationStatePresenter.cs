/*
 * Declares the declaration state presenter. It has a settable view and close command and is set up
 * from a local reference number.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor
{
    public interface ICdsDeclarationStatePresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsDeclarationStateView View { get; set; }
        ICommand CloseViewCommand { get; set; }
        void Setup(string localReferenceNumber);
    }
}
