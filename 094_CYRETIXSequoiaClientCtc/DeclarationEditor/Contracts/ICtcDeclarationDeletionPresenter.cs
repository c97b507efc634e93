namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Presenter's interface of declaration deletion dialog.
    /// </summary>
    public interface ICtcDeclarationDeletionPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets command for accepting changes.
        /// </summary>
        ICommand AcceptChangesCommand { get; }
    }
}
