/*
 * Shapes the service's JSON so the raw message text can be read through MessageLog.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class JsonPayload
    {
        public MessageLog MessageLog { get; set; }
    }
    
    internal class MessageLog
    {
        public string RawMessage { get; set; }
    }
}
