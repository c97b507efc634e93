/*
 * Wraps one message summary as a message log grid row, copying its type and UTC time and choosing
 * which status text to show.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class CtcMessageLogViewObject
    {
        public ICtcMessageSummary MessageSummary { get; }
        public string MessageStatus { get; set; }
        public string MessageType { get; }
        public System.DateTime Time { get; }
        
        /// <summary>
        /// A null or empty override keeps the summary's own status; any other override text
        /// replaces it as the displayed status.
        /// </summary>
        public CtcMessageLogViewObject(ICtcMessageSummary messageSummary, string overrideStatusAction)
        {
            MessageSummary = messageSummary;
            MessageType = messageSummary.MessageType;
            Time = messageSummary.MessageTimeUtc;
            // EDM-397174 
            MessageStatus = string.IsNullOrEmpty(overrideStatusAction)
                                        ? messageSummary.MessageStatus
                                        : overrideStatusAction;
        }
    }
}
