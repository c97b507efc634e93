namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// The interface for CTC Message Editor view.
    /// </summary>
    internal interface ICtcMessageLogViewerView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter to set.</param>
        void SetPresenter(ICtcMessageLogViewerPresenter presenter);

        /// <summary>
        /// Initialises the view.
        /// </summary>
        /// <param name="gridToHost">The grid to host.</param>
        void SetGrid(object gridToHost);

        /// <summary>
        /// Sets the hosted control.
        /// </summary>
        /// <param name="cdsMessageDetailView">The CDS message detail view.</param>
        void SetHostedControl(object cdsMessageDetailView);

        /// <summary>
        /// Initialises the XML message content control.
        /// </summary>
        /// <param name="control">The control.</param>
        void InitialiseXmlMessageContentControl(object control);

        /// <summary>
        /// Toggles the XML message content control.
        /// </summary>
        /// <param name="isVisible">Whether the control is visible.</param>
        void ToggleXmlMessageContentControl(bool isVisible);

        /// <summary>
        /// Toggles the view XML message button.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        void ToggleViewXmlMessageButton(bool isVisible);
    }
}
