/*
 * Pairs a status code with the action text shown in place of a message's status when both the
 * message type and the status code match.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class MessageSummaryMetaData
    {
        public int? MessageStatusCode { get; set; }
        public string MessageAction { get; }

        public MessageSummaryMetaData(int? messageStatusCode, string messageAction)
        {
            MessageAction = messageAction;
            MessageStatusCode = messageStatusCode;
        }
    }
}
