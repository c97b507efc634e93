/*
 * Wraps a message summary as a display row, copying its name and send time and taking the status
 * from either the summary or an override text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using System;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal class IcsMessageLogViewObject
    {
        public IIcsMessageSummary MessageSummary { get; }
        public string MessageStatus { get; set; }
        public string MessageName { get; }
        public DateTime Time { get; }

        public IcsMessageLogViewObject(IIcsMessageSummary messageSummary, string overrideStatusAction)
        {
            MessageSummary = messageSummary;
            MessageName = messageSummary.MessageName;
            Time = messageSummary.DateSent;
            // An override that is null or empty falls back to the summary's own status
            // description, so passing "" behaves the same as passing null.
            MessageStatus = String.IsNullOrEmpty(overrideStatusAction) ? messageSummary.MessageSendStatusDescription : overrideStatusAction;
        }
    }
}
