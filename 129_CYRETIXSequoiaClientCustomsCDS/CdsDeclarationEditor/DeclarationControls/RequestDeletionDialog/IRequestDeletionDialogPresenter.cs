namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    using Interface.Services;

    using Composite.WinForms.Events;

    /// <summary>
    /// Provides the contract implemented by the RequestDeletionDialogPresenter
    /// </summary>
    public interface IRequestDeletionDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets a reference to the command to request a deletion
        /// </summary>
        ICommand RequestDeletionCommand { get; }
    }
}
