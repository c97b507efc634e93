/*
 * Declares the modal dialog presenter for one additional reference of a document, certificate or
 * authorisation. Besides accept and cancel, it offers lookup commands for status, type, procedure
 * codes and authorisation type, and a command to show authorisation details.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    public interface IAdditionalReferenceDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// These two are settable, while every lookup and dialog command below is get-only.
        /// </summary>
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
        ICommand LookupStatusCommand { get; }
        ICommand LookupTypeCommand { get; }
        ICommand LookupProcedureCodeCommand { get; }
        ICommand LookupAdditionalProcedureCodesCommand { get; }
        ICommand LookupAuthorisationTypeCommand { get; }
        ICommand ShowDocumentAuthorisationInformationDialogCommand { get; }
        /// <summary>
        /// Because cancel is passed by reference, the presenter can set it to true while the host
        /// is closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        /// <summary>
        /// Open takes the existing reference to edit, whereas Create takes no argument.
        /// </summary>
        void Open(ICrmCdsDocumentCertificateAuthorisationAdditionalReference documentCertificateAuthorisations);
        void Create();
    }
}
