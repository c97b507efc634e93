namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    /// <summary>
    /// Provides the contract implemented by the RequestDeletionDialogView
    /// </summary>
    public interface IRequestDeletionDialogView
    {
        void SetBindingSource(object viewObject);

        void SetPresenter(IRequestDeletionDialogPresenter presenter);
    }
}
