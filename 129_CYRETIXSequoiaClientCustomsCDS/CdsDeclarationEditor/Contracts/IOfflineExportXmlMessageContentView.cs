namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the XML Message Content View.
    /// </summary>
    public interface IOfflineExportXmlMessageContentView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets a reference to the XML Message Content presenter.
        /// </summary>
        /// <param name="presenter">The XML Message Content presenter.</param>
        void SetPresenter(IOfflineExportXmlMessageContentPresenter presenter);

        /// <summary>
        /// Sets the xml message content.
        /// </summary>
        /// <param name="xmlMessage">The xml message content.</param>
        void SetXmlMessageContent(string xmlMessage);
    }
}
