/*
 * Presenter contract for the offline export declaration screen. It creates a declaration against a
 * job header or opens one by unique consignment reference, offers send and close commands, and
 * reacts to the host closing.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts
{
    public interface ICdsOfflineExportDeclarationPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsOfflineExportDeclarationView View { get; }

        void Create(IEntityIdentifier associatedJobHeader);
        void Open(string uniqueConsignmentReference);

        ICommand SendCommand { get; }
        ICommand CloseViewCommand { get; }

        /// <summary>
        /// The cancel flag is passed by reference, so the presenter can change it before the host
        /// goes on with closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
