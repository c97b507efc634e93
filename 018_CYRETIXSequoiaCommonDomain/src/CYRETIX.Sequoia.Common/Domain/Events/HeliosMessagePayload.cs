using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// A message exchanged with Helios over the Helios message queues: what kind of message it is, how it is
    /// communicated, the action Helios is asked to take and the message content itself.
    /// </summary>
    [Serializable]
    public class HeliosMessagePayload
    {
        public Guid? HeliosMessageId { get; set; }

        public HeliosMessageType MessageType { get; set; }

        public MessageCommunicationType CommunicationType { get; set; }

        public string MessageAction { get; set; }

        public string MessageContent { get; set; }
    }
}
