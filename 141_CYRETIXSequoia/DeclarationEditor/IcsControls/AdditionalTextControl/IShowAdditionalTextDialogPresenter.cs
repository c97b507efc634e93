using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    /// <summary>
    /// Provides the interface to the <see cref="IShowAdditionalTextDialogView"/> presenter.
    /// </summary>
    public interface IShowAdditionalTextDialogPresenter : IModalDialogPresenter, IShowAdditionalTextDialogHostPresenter
    {
        void SetupPresenter(string currentText, AdditionalTextDialogArgs additionalListDialogArgs);
    }

    /// <summary>
    /// Provides the functions that can be accessed by the dialog host.
    /// </summary>
    public interface IShowAdditionalTextDialogHostPresenter
    {
        ICommand AcceptChangesCommand { get; }

        void HostClosing(ref bool cancel);
    }
}
