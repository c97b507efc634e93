namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    
    /// <summary>
    /// Provides the contract implemented by the Message Log Viewer view.
    /// </summary>
    public interface IMessageLogViewerView : IBaseAsynchronousDataView
    {
        void SetPresenter(IMessageLogViewerPresenter presenter);

        void SetGrid(object gridToHost);

        void SetHostedControl(object cdsMessageDetailView);

        /// <summary>
        /// Initialises and adds the xml message content control.
        /// </summary>
        /// <param name="control">The XML message content view.</param>
        void InitialiseXmlMessageContentControl(object control);

        /// <summary>
        /// Toggles the visibility of the xml message content control.
        /// </summary>
        /// <param name="isVisible">true if the view should be set to visible, otherwise false.</param>
        void ToggleXmlMessageContentControl(bool isVisible);

        /// <summary>
        /// Toggles the XML message button visibility.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> the view should be set to visible, otherwise sets it hidden.</param>
        void ToggleViewXmlMessageButton(bool isVisible);
    }
}
