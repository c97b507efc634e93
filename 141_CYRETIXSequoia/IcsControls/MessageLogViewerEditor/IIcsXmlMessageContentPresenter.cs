/*
 * Declares the internal presenter that sets XML message content from a message Guid and a local
 * reference number.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal interface IIcsXmlMessageContentPresenter : IBaseAsynchronousDataViewPresenter
    {
        IIcsXmlMessageContentView View { get; }

        void SetXmlMessageContent(Guid heliosMessageId, string localReferenceNumber);
    }
}
