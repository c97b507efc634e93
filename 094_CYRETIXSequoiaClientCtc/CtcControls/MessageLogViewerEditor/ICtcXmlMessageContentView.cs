namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// The interface for CTC Message XML Editor view.
    /// </summary>
    internal interface ICtcXmlMessageContentView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter to set.</param>
        void SetPresenter(ICtcXmlMessageContentPresenter presenter);

        /// <summary>
        /// Sets the XML message content.
        /// </summary>
        /// <param name="xmlMessage">The XML message.</param>
        void SetXmlMessageContent(string xmlMessage);

        bool Visible { get; set; } // the control's own, that the message log viewer sets (written for the build)
    }
}
