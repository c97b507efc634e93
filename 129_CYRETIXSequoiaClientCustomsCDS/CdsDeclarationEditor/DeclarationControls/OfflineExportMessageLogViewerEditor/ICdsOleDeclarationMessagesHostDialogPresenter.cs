namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    using Interface.Services;

    /// <summary>
    /// Provides the contract or presenter for ICdsOuleDeclarationMessagesHostDialogPresenter.
    /// </summary>
    public interface ICdsOleDeclarationMessagesHostDialogPresenter : IModalDialogPresenter
    {
        void Setup(string uniqueConsignmentReference);
        
        void HostClosed();
    }
}
