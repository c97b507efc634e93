/*
 * Asynchronous presenter contract for uploading documents for a declaration, with commands to
 * upload, add, delete, open and import documents. SetupPresenter takes the movement reference
 * number, the declaration's entity identifier and the local reference number.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDocumentUploadPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsDocumentUploadView View { get; set; }
        ICommand CloseViewCommand { get; }

        ICommand UploadCommand { get; }
        ICommand AddDocumentCommand { get; }
        ICommand DeleteDocumentCommand { get; }
        ICommand OpenDocumentCommand { get; }
        /// <summary>
        /// Only View and this command are settable; the other commands are read-only.
        /// </summary>
        ICommand ImportDocumentCommand { get; set; }

        void SetupPresenter(string movementReferenceNumber, IEntityIdentifier cdsDeclarationIdentifier, string localReferenceNumber);
        void HostClosed();
    }
}
