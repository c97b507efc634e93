namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the declaration messages host dialog view.
    /// </summary>
    public interface ICdsDeclarationMessagesHostDialogView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Does view setup.
        /// </summary>
        void Setup(string localReferenceNumber, string movementReferenceNumber);

        /// <summary>
        /// Sets a reference to the host editor presenter.
        /// </summary>
        /// <param name="presenter"></param>
        void SetPresenter(ICdsDeclarationMessagesHostDialogPresenter presenter);

        void SetChildControl(object controlToHost);
    }
}
