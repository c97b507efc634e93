namespace CYRETIX.Sequoia.Common
{
    using System;

    /// <summary>
    /// A raw CCS-UK EDIFACT message as it travels on the CCS-UK intermediary queue from the orchestration engine
    /// or the MPE to the CCS-UK outbound message service: the message text and the message log's message id.
    /// </summary>
    [Serializable]
    public class CcsukMessage
    {
        public string Message { get; set; }

        public string MessageId { get; set; }

        public static CcsukMessage Create(string message, string messageId)
        {
            return new CcsukMessage { Message = message, MessageId = messageId };
        }
    }
}
