/*
 * Asynchronous presenter contract set up with a local reference number and a movement reference
 * number, exposing a settable view, a close command and host-closed notification.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public interface IRevenueDetailsHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        IRevenueDetailsHostView View { get; set; }

        ICommand CloseViewCommand { get; }

        void SetupPresenter(string localReferenceNumber, string movementReferenceNumber);

        void HostClosed();
    }
}
