/*
 * Declares the presenter for the modal contact editor dialog. A contact and its persistence
 * controller come in through SetBindingSource, and accept and cancel commands end the edit. The
 * host reports closing with a cancel flag passed by reference, and reports when it has closed.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IContactEditorPresenter : IModalDialogPresenter
    {
        IContactEditorView ContactEditorView { get; }

        void HostClosing(ref bool cancel);
        void HostClosed();

        void SetBindingSource(Contact contact, IPersistenceController persistenceController);
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
    }
}
