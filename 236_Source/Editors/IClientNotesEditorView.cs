/*
 * Declares the account note editor view. It holds its presenter, binds to a BindingSource, can be
 * made read-only, and shows the note text, the alert level and the alert types for a note.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IClientNotesEditorView
    {
        IClientNotesEditorPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);

        bool ValidateChildren();

        void SetControlsReadOnly();
        void ListAvailableAlertTypes(AccountNote parentRecord, AccountNoteAlertType[] allAlertTypes);
        void DisplayClientNoteText(string rtfText);
        void SetAlertLevelCheckState(AccountNoteAlertLevel alertLevel);
    }
}
