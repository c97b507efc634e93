/*
 * Reads the journal of one message queue, the copies of messages the queue has already delivered,
 * and turns each into a JournalMessageInformation holding its decoded body. Today, LastHours and
 * GetMessageByMessageId all call All, so every call opens the journal and reads it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Messaging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    /// <summary>
    /// Reads the messages kept in the journal of a message queue
    /// </summary>
    public class JournalMessageProvider : IJournalMessageProvider
    {
        private readonly string m_QueueName;

        public JournalMessageProvider(string queueName)
        {
            m_QueueName = queueName;
        }

        public List<JournalMessageInformation> All()
        {
            // The journal is opened and disposed on every call. The messages it returns are sorted
            // by arrival time, oldest first.
            using (var journal = MessageQueueWrapper<CargoMessage>.OpenJournalListeningQueue(m_QueueName))
            {
                return journal.GetJournalMessages().Select(ToJournalMessageInformation).OrderBy(x => x.ArrivedTime).ToList();
            }
        }

        public List<JournalMessageInformation> Today()
        {
            return All().Where(x => x.ArrivedTime.Date == DateTime.Today).ToList();
        }

        public List<JournalMessageInformation> LastHours()
        {
            return All().Where(x => x.ArrivedTime > DateTime.Now.AddHours(-MessageReprocessConstants.lastHours)).ToList();
        }

        public List<JournalMessageInformation> Empty()
        {
            return new List<JournalMessageInformation>();
        }

        public JournalMessageInformation GetMessageByMessageId(string messageId)
        {
            // Returns null when no journal message has this id.
            return All().FirstOrDefault(x => x.MessageId == messageId);
        }

        private static JournalMessageInformation ToJournalMessageInformation(Message message)
        {
            string body;
            // The body stream is rewound so that reading starts from the beginning even if
            // something has already read it. The reader uses UTF-8, detects a byte order mark and
            // leaves the stream open, so the Message kept in MsmqMessage still has a usable
            // BodyStream.
            message.BodyStream.Position = 0;
            using (var reader = new StreamReader(message.BodyStream, System.Text.Encoding.UTF8, true, 1024, true))
            {
                body = reader.ReadToEnd();
            }

            return new JournalMessageInformation
                       {
                           MessageId = message.Id,
                           Label = message.Label,
                           ArrivedTime = message.ArrivedTime,
                           MessageBody = body,
                           MsmqMessage = message
                       };
        }
    }
}
