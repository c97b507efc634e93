/*
 * Declares the modal host dialog presenter for a declaration's state. It is set up from a local
 * reference number and loads data asynchronously.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl
{
    public interface ICdsDeclarationStateHostDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        void Setup(string localReferenceNumber);
        void HostClosed();
    }
}
