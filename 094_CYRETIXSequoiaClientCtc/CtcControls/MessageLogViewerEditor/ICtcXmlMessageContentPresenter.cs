namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    using System;

    using Client.Interface.Views;

    /// <summary>
    /// The interface for CTC Xml Message presenter.
    /// </summary>
    internal interface ICtcXmlMessageContentPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        ICtcXmlMessageContentView View { get; }

        /// <summary>
        /// Set Xml message content against the view.
        /// </summary>
        /// <param name="heliosMessageId">Helios message Id.</param>
        /// <param name="traderReferenceNumber">The trader Reference number.</param>
        void SetXmlMessageContent(Guid heliosMessageId, string traderReferenceNumber);
    }
}
