/*
 * Declares the modal dialog presenter that edits one account relationship. It has lookups for the
 * delivery term and its UN/LOCODE, settable accept and cancel commands, and host close
 * notifications.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor
{
    public interface IAccountRelationshipDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Both Open and Create take the identifier of the account the relationship belongs to, and
        /// Open also takes the relationship to edit.
        /// </summary>
        void Open(IEntityIdentifier currentAccountIdentifier, ICdsAccountRelationship accountRelationship);
        void Create(IEntityIdentifier currentAccountIdentifier);
        ICommand LookupDeliveryTermCommand { get; }
        ICommand LookupDeliveryTermUnLocodeCommand { get; }
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
        /// <summary>
        /// Passing cancel by reference lets the presenter set it and so stop the host from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
