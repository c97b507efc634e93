namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    using Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the offline export declaration messages host dialog view.
    /// </summary>
    public interface ICdsOleDeclarationMessagesHostDialogView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Does view setup.
        /// </summary>
        void Setup(string uniqueConsignmentReference);

        /// <summary>
        /// Sets a reference to the host editor presenter.
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(ICdsOleDeclarationMessagesHostDialogPresenter presenter);

        void SetChildControl(object controlToHost);
    }
}
