/*
 * Declares the presenter for the modal dialog that creates or edits an account note and exposes
 * accept and cancel commands and its view. The view passes note text, alert level and alert type
 * choices back through the Store and Update methods, and the host reports when it is closing and
 * when it has closed.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IClientNotesEditorPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
        AccountNote CreateAccountNote(Account accountToLinkTo, IPersistenceController persistenceController);
        void EditAccountNote(AccountNote accountNoteToModify, IPersistenceController persistenceController);
        IClientNotesEditorView ClientNotesEditorView { get; }
        void StoreClientNoteText(string rtfText, string plainText);
        void StoreAlertLevel(AccountNoteAlertLevel alertLevel);
        void UpdateAlertTypes(List<string> internalKeys, bool associate);
        /// <summary>
        /// The cancel flag is passed by reference so the presenter can set it to keep the host
        /// open.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
