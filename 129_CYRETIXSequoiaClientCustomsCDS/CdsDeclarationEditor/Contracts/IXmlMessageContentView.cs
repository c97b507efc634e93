namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using Interface.Views;

    /// <summary>
    /// Provides the contract implemented by the XML Message Content View.
    /// </summary>
    public interface IXmlMessageContentView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets a reference to the XML Message Content presenter.
        /// </summary>
        /// <param name="presenter">The XML Message Content presenter.</param>
        void SetPresenter(IXmlMessageContentPresenter presenter);

        /// <summary>
        /// Sets the xml message content.
        /// </summary>
        /// <param name="xmlMessage">The xml message content.</param>
        void SetXmlMessageContent(string xmlMessage);

        /// <summary>
        /// Sets the message not found friendly message.
        /// </summary>
        /// <param name="friendlyMessage">Contains the friendly message to display to the user when the message could not be displayed.</param>
        void SetMessageNotFoundFriendlyMessage(string friendlyMessage);
        bool Visible { get; set; } // the message log view shows and hides it (a control)
    }
}
