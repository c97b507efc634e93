using System;
using System.Messaging;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    /// <summary>
    /// A message read from the journal of a message queue (a copy of a message the queue has already delivered)
    /// </summary>
    public class JournalMessageInformation
    {
        public string MessageId { get; set; }

        public string Label { get; set; }

        public DateTime ArrivedTime { get; set; }

        public string MessageBody { get; set; }

        public Message MsmqMessage { get; set; }
    }
}
