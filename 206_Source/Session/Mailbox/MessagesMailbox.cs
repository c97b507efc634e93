/*
 * In-memory first-in, first-out mailbox of MailMessage items shared by posting and retrieving
 * callers. PostMessage drops a message equal to one already queued, RetrieveMessages drains up to
 * 50 from the head, and PurgeOldEvents removes expired messages from the head. Every access goes
 * through a synchronized wrapper of one underlying Queue, and retrieval and purging also lock
 * m_SyncObject so they do not interleave with each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public class MessagesMailbox : IMailbox
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor
        public MessagesMailbox()
        {
        }
        #endregion

        #region Protected properties

        /// <summary>
        /// Each get returns a new Queue.Synchronized wrapper, but all wrappers lock the same
        /// underlying queue, so single operations are atomic while a sequence of calls is not.
        /// </summary>
        protected Queue ThreadSafeQueue
        {
            get { return Queue.Synchronized(m_UnsafeQueue); }
        }

        #endregion

        #region Fields

        private readonly Queue m_UnsafeQueue = new Queue();
        private readonly object m_SyncObject = new object();

        #endregion

        #region Implementation of IMailbox

        public void PostMessage(string title, string body)
        {
            var mailMessage = new MailMessage(title, body);
            // Contains uses MailMessage.Equals, so a repeat of a queued title and body is ignored
            // whatever its timestamp.
            if (ThreadSafeQueue.Contains(mailMessage))
            {
                return;
            }
            Logger.DebugFormat("Adding Message for '{0}' to queue", title);
            ThreadSafeQueue.Enqueue(mailMessage);
        }

        public IMailMessage[] RetrieveMessages()
        {
            IList<IMailMessage> messages = new List<IMailMessage>();
            if (ThreadSafeQueue.Count > 0)
            {
                lock (m_SyncObject)
                {
                    // Checked again after taking the lock because another retriever may have
                    // emptied the queue since the first check.
                    if (ThreadSafeQueue.Count > 0)
                    {
                        Logger.Trace("Starting to retrieve messages from mailbox");
                        int currentMsg = ThreadSafeQueue.Count;
                        Logger.DebugFormat("There are {0} messages to forward", currentMsg);
                        // With 120 queued, this call returns 50 and leaves 70 for later calls;
                        // with none queued, an empty array is returned.
                        if (currentMsg <= 50)
                        {
                            for (int i = 0; i < currentMsg; i++)
                            {
                                messages.Add((IMailMessage)ThreadSafeQueue.Dequeue());
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 50; i++)
                            {
                                messages.Add((IMailMessage)ThreadSafeQueue.Dequeue());
                            }
                        }
                        Logger.DebugFormat("Returning {0} messages to requesting process", messages.Count);
                    }
                }
            }
            return messages.ToArray();
        }

        public void PurgeOldEvents(TimeSpan timespan)
        {
            if (ThreadSafeQueue.Count > 0)
            {
                lock (m_SyncObject)
                {
                    // Dequeues from the head while it is older than now minus timespan. With a
                    // 5-minute span, a 10-minute-old head is removed, and a 2-minute-old head ends
                    // the purge even if older messages sit behind it.
                    while (true)
                    {
                        if (ThreadSafeQueue.Count == 0)
                        {
                            return;
                        }
                        var mailMessage = (IMailMessage) ThreadSafeQueue.Peek();
                        if (mailMessage.MessageTime < DateTime.Now - timespan)
                        {
                            Logger.Debug(x => x.Message("Dequeing message from {0}", mailMessage.MessageTime));
                            ThreadSafeQueue.Dequeue();
                            continue;
                        }
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
