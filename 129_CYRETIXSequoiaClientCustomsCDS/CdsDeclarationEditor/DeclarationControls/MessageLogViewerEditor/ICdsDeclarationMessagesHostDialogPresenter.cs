namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    using Interface.Views;
    using Interface.Services;

    /// <summary>
    /// Provides the contract or presenter for CdsMessagesHostDialogPresenter.
    /// </summary>
    public interface ICdsDeclarationMessagesHostDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        void Setup(string localReferenceNumber);

        void HostClosed();
    }
}
