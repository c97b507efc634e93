/*
 * Declares the presenter that shows a declaration's errors. It exposes a settable view, commands
 * to close and to show error guidance, and a close notification.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor
{
    public interface IDeclarationErrorPresenter
    {
        IDeclarationErrorView View { get; set; }
        ICommand CloseViewCommand { get; }
        ICommand ShowErrorGuidanceInformationCommand { get; }
        /// <summary>
        /// Takes the error list together with the local and movement reference numbers of the
        /// declaration they belong to.
        /// </summary>
        void SetErrors(IList<ICdsError> errors, string localReferenceNumber, string movementReferenceNumber);
        void HostClosed();
    }
}
