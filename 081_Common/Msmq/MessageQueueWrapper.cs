using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Messaging;
using System.Reflection;

namespace CYRETIX.Sequoia.Common.Msmq
{
    [Serializable]
    public class MessageArrivedEventArgs<TMessageType> : EventArgs
    {
        public MessageArrivedEventArgs(TMessageType arrivedMessageContent)
        {
            ArrivedContent = arrivedMessageContent;
        }

        public TMessageType ArrivedContent { get; private set; }
    }

    [Serializable]
    public class MessageQueueStatusChangedEventArgs : EventArgs
    {
        public MessageQueueStatusChangedEventArgs(MessageQueueStatusEnum oldStatus, MessageQueueStatusEnum newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }

        public MessageQueueStatusEnum NewStatus { get; private set; }
        public MessageQueueStatusEnum OldStatus { get; private set; }
    }

    public class MessageQueueWrapper<TMessageType> : IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private bool m_Disposed = false;
        private MessageQueue m_MessageQueue;
        private MessageQueue m_MessageJournal;
        private const string QueueFormat = @"{0}\private$\{1}";
        private const string JournalFormat = @"{0}\private$\{1}\Journal$";

        public string Path
        {
            get
            {
                return m_MessageQueue.Path;
            }
        }

        public MessageQueueStatusEnum Status { get; private set; }

        public int PendingMessageCount
        {
            get
            {
                if (m_MessageQueue != null)  
                {
                    return GetMessageCount(m_MessageQueue);
                }

                return 0;
            }
        }

        /// <summary>
        /// Creates a message queue class which allows you to access the journal part of a queue.
        /// As no journal checking occurs if the journal doesn't exist and the Queue doesn't then
        /// expect MessageQueue exceptions when you try to read from the journal listening queue.
        /// </summary>
        /// <param name="queueName"></param>
        private MessageQueueWrapper(string queueName)
        {
            Check.ArgumentNotNullString(queueName, "queueName");

            Status = MessageQueueStatusEnum.StartingUp;

            var formattedQueueName = GetFormattedQueueName(queueName, ".", JournalFormat);
            Logger.DebugFormat("Creating MessageQueue class which is used to access queue {0}", formattedQueueName);
            m_MessageJournal = new MessageQueue(formattedQueueName);
            m_MessageJournal.Formatter = new XmlMessageFormatter(new[] { typeof(TMessageType) });

            Logger.DebugFormat("Created MessageQueue class which is used to access queue {0}", formattedQueueName);
        }

        /// <summary>
        /// Creates a message queue class which allows you to access a queue.
        /// This creates the queue if it doesn't exist and the queue is a listening queue.
        /// An XmlMessageFormatter is used to retrieve messages of type TMessageType from it.
        /// </summary>
        /// <param name="queueName">
        /// May be the name of the queue or a complete MSMQ Format Name of the queue.
        /// MSMQ Format names provide more options than a simple queue path, e.g. they allow worker group queues to be specified.
        /// They are of the form FormatName:MachineName\QueueName for private queues and FormatName:MachineName\QueueName for
        /// our public queues.
        /// See http://msdn.microsoft.com/en-us/library/ms711472(VS.85).aspx
        /// </param>
        /// <param name="createListeningQueue">
        /// Queue is created if none exists and it's a listening queue.
        /// </param>
        private MessageQueueWrapper(string queueName, bool createListeningQueue) : this(queueName, ".", createListeningQueue, true)
        {
        }

        /// <summary>
        /// Creates a message queue class which allows you to access a queue.
        /// This creates the queue if it doesn't exist and the queue is a listening queue.
        /// An XmlMessageFormatter is used to retrieve messages of type TMessageType from it.
        /// </summary>
        /// <param name="queueName">
        /// MachineName\QueueName. This is used to generate an MSMQ Format name of form MachineName\private$\QueueName
        /// for private queues.
        /// </param>
        /// <param name="serverName">
        /// Used to generate the MSMQ Format name
        /// </param>
        /// <param name="createListeningQueue">
        /// Queue is created if none exists and it's a listening queue.
        /// </param>
        /// <param name="createFormatter">
        /// If set to true then a formatter is created for the queue, else not.
        /// </param>
        private MessageQueueWrapper(string queueName, string serverName, bool createListeningQueue, bool createFormatter)
        {
            Check.ArgumentNotNullString(queueName, "queueName");
            Check.ArgumentNotNullString(serverName, "serverName");


            Status = MessageQueueStatusEnum.StartingUp;

            var formattedQueueName = GetFormattedQueueName(queueName, serverName, QueueFormat);
            if (createListeningQueue)
            {
                CreateQueueIfItDoesNotExist(formattedQueueName);
            }

            Logger.DebugFormat("Creating MessageQueue class which is used to access queue {0}", formattedQueueName);
            m_MessageQueue = new MessageQueue(formattedQueueName);
            if (createFormatter)
            {
                m_MessageQueue.Formatter = new XmlMessageFormatter(new[] {typeof (TMessageType)});
            }

            Logger.DebugFormat("Created MessageQueue class which is used to access queue {0}", formattedQueueName);
        }

        public static MessageQueueWrapper<TMessageType> CreateListeningQueue(string queueName)
        {
            Logger.Debug("Creating listening queue...");
            var messageQueue = new MessageQueueWrapper<TMessageType>(queueName, true);
            Logger.DebugFormat("Created listening queue: {0}", queueName);
            messageQueue.StartListening();
            Logger.Debug("Now listening");
            return messageQueue;
        }

        public static MessageQueueWrapper<TMessageType> CreatePostingQueue(string queueName)
        {
            Logger.Debug("Creating posting queue...");
            var messageQueue = new MessageQueueWrapper<TMessageType>(queueName, false);
            Logger.DebugFormat("Created posting queue: {0}", queueName);
            messageQueue.AwaitPost(queueName);
            return messageQueue;
        }

        public static MessageQueueWrapper<TMessageType> CreateUnformattedPostingQueue(string queueName)
        {
            Logger.Debug("Creating posting queue...");
            var messageQueue = new MessageQueueWrapper<TMessageType>(queueName, ".", false, false);
            Logger.DebugFormat("Created posting queue: {0}", queueName);
            messageQueue.AwaitPost(queueName);
            return messageQueue;
        }

        public static MessageQueueWrapper<TMessageType> CreatePostingQueue(string queueName, string serverName)
        {
            Logger.Debug("Creating posting queue...");
            var messageQueue = new MessageQueueWrapper<TMessageType>(queueName, serverName, false, true);
            Logger.DebugFormat("Created posting queue: {0}", queueName);
            messageQueue.AwaitPost(queueName);
            return messageQueue;
        }

        public static MessageQueueWrapper<TMessageType> CreateUnformattedPostingQueue(string queueName, string serverName)
        {
            Logger.Debug("Creating posting queue...");
            var messageQueue = new MessageQueueWrapper<TMessageType>(queueName, serverName, false, false);
            Logger.DebugFormat("Created posting queue: {0}", queueName);
            messageQueue.AwaitPost(queueName);
            return messageQueue;
        }

        private string GetFormattedQueueName(string queueName, string serverName, string queueFormat)
        {
            //Let's see if it looks like an MSMQ Format name, which it will if it contains a $
            if (queueName.Contains('$') || queueName.IndexOf("FORMATNAME", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                return queueName;
            }

            return string.Format(queueFormat, serverName, queueName);
        }

        private void AwaitPost(string queueName)
        {
            if (m_MessageQueue.CanWrite)
            {
                OnStatusChanged(MessageQueueStatusEnum.AwaitingPost);
            }
            else
            {
                Logger.ErrorFormat("Cannot post to the queue '{0}' because it cannot be written to", queueName);
                OnStatusChanged(MessageQueueStatusEnum.Faulted);
            }
        }

        private static void CreateQueueIfItDoesNotExist(string queueName)
        {
            Logger.DebugFormat("Checking to see if queue {0} needs to be created...", queueName);
            if (!MessageQueue.Exists(queueName))
            {
                Logger.Debug(x => x.Message("Creating queue {0} as it does not exist...", queueName));
                MessageQueue.Create(queueName).SetPermissions("EVERYONE", MessageQueueAccessRights.GenericWrite | MessageQueueAccessRights.ReceiveJournalMessage);
            }
        }

        public static MessageQueueWrapper<TMessageType> OpenJournalListeningQueue(string queueName)
        {
            return new MessageQueueWrapper<TMessageType>(queueName);
        }

        private void MessagePeekCompleted(object sender, PeekCompletedEventArgs e)
        {
            m_MessageQueue.EndPeek(e.AsyncResult);
            
            Logger.Debug("Got a message");
            var message = m_MessageQueue.Peek(); //<== timing issue, occasionally this is null.
            Logger.Debug("Reading a message");
            Logger.DebugFormat("Body should be of type: {0}", typeof(TMessageType));

            if (message == null)
            {
                Logger.Error("Unable to read  null message");
                return;
            }
            
            Logger.DebugFormat("Body is type: {0}", message.Body == null ? null : message.Body.GetType());
            if (message.Body == null)
            {
                Logger.DebugFormat("Message received with a null body in queue '{0}'", m_MessageQueue.Path);
                MessageProcessed();
            }
            else if (message.Body is TMessageType)
            {
                Logger.DebugFormat("Trying to get body as type: {0}", typeof(TMessageType));
                var messageContent = (TMessageType)message.Body;
                Logger.Debug("Got message body");
                OnMessageArrived(messageContent);

            }
            else
            {
                Logger.DebugFormat("Unexpected object of type {0} in queue '{1}'", message.Body.GetType(), m_MessageQueue.Path);
                MessageProcessed();
            }
        }

        public void MessageProcessed()
        {
            m_MessageQueue.Receive();
            m_MessageQueue.BeginPeek();
        }

        /// <summary>
        /// Peek on the queue to see it's contents! Why is this even here? Even MS forums say this is evil, but the performance is even more evil and
        /// cannot be borne at all with the loads :-/
        /// http://social.msdn.microsoft.com/Forums/en/windowsprogramming/thread/6ee721e8-24e2-4b73-8e87-fdf0714daa7d
        /// 
        /// The performance for this can be quite spikey, with a massive number of messages when under load (already processed backlog) this takes 
        /// 0.1s or so each time or more.
        /// 
        /// Causes random 0.1s or so delays in the monitors etc. Needs to assume at all times that this will be null! as it's not guaranteed to get the
        /// message - fun huh? Messy but oh well!
        /// </summary>
        /// <returns></returns>
        public TMessageType Peek()
        {
            var message = m_MessageQueue.Peek();
            if (message == null)
            {
                return default(TMessageType);
            }

            try
            {
                return (TMessageType) message.Body;
            }
            catch (Exception ex)
            {
                return (default(TMessageType));
            }
        }

        public void Receive()
        {
            m_MessageQueue.Receive();
        }

        private void OnMessageArrived(TMessageType message)
        {
            //Handle any event listeners for the Message Arrived event
            if (MessageArrived != null)
            {
                MessageArrived(this, new MessageArrivedEventArgs<TMessageType>(message));
            }            
        }

        private void OnStatusChanged(MessageQueueStatusEnum newStatus)
        {
            var eventArgs = new MessageQueueStatusChangedEventArgs(Status, newStatus);
            Status = newStatus;

            //Handle any event listeners for the Status Changed event
            if (StatusChanged != null)
            {
                StatusChanged(this, eventArgs);
            }
        }

        public event EventHandler<MessageArrivedEventArgs<TMessageType>> MessageArrived;

        public event EventHandler<MessageQueueStatusChangedEventArgs> StatusChanged;

        public void Send(Message messageToSend)
        {
            if (Status.Equals(MessageQueueStatusEnum.AwaitingPost))
            {
                m_MessageQueue.Send(messageToSend);
            }
            else
            {
                Logger.ErrorFormat("Attempted to post to the queue '{0}' which is currently in the '{1}' state", m_MessageQueue.Path, Status.ToString());
            }
        }

        public void Send(TMessageType messageToSend)
        {
            var message = new Message(messageToSend);
            if (Status.Equals(MessageQueueStatusEnum.AwaitingPost))
            {
                m_MessageQueue.Send(message);
            }
            else
            {
                Logger.ErrorFormat("Attempted to post to the queue '{0}' which is currently in the '{1}' state", m_MessageQueue.Path, Status.ToString());
            }
        }

        public void Send(TMessageType messageToSend, string messageLabel)
        {
            var message = new Message(messageToSend);
            message.Label = messageLabel;

            if (Status.Equals(MessageQueueStatusEnum.AwaitingPost))
            {
                m_MessageQueue.Send(message);
            }
            else
            {
                Logger.ErrorFormat("Attempted to post to the queue '{0}' which is currently in the '{1}' state", m_MessageQueue.Path, Status.ToString());
            }
        }

        private void StartListening()
        {
            if (m_MessageQueue.CanRead)
            {
                OnStatusChanged(MessageQueueStatusEnum.Listening);
                m_MessageQueue.PeekCompleted += new PeekCompletedEventHandler(MessagePeekCompleted);
                m_MessageQueue.BeginPeek();
            }
            else
            {
                Logger.ErrorFormat("Cannot start listening to the queue '{0}' because it cannot be read", m_MessageQueue.Path);
                OnStatusChanged(MessageQueueStatusEnum.Faulted);
            }
        }

        /// <summary>
        /// When journaling is enabled, any message that has been removed from a queue is automatically copied to the queue's journal
        /// This gets the message queue journal.
        /// 
        /// A wrapped queue is required for this queue, which is opened using MessageQueueWrapper.OpenJournalListeningQueue()
        /// </summary>
        /// <returns>Messages in the journal</returns>
        public List<Message> GetJournalMessages()
        {
            m_MessageJournal.Refresh();
            return m_MessageJournal.GetAllMessages().ToList();
        }

        /// <summary>
        /// Get the number of messages in a message queue
        /// </summary>
        /// <param name="messageQueue">The message queue to count.</param>
        /// <returns></returns>
        private int GetMessageCount(MessageQueue messageQueue)
        {
            MessagePropertyFilter messagePropertyFilter = new MessagePropertyFilter
            {
                AdministrationQueue = false,
                ArrivedTime = false,
                CorrelationId = false,
                Priority = false,
                ResponseQueue = false,
                SentTime = false,
                Body = false,
                Label = false,
                Id = false
            };

            var originalPropertyFilter = messageQueue.MessageReadPropertyFilter;

            messageQueue.MessageReadPropertyFilter = messagePropertyFilter;

            int msgcnt = messageQueue.GetAllMessages().Count();

            messageQueue.MessageReadPropertyFilter = originalPropertyFilter;

            return msgcnt;
        }

        #region IDisposable Members
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (disposing)
            {
                if (m_MessageQueue != null)
                {
                    Logger.Debug("Disconnecting the from the message queue");
                    m_MessageQueue.PeekCompleted -= new PeekCompletedEventHandler(MessagePeekCompleted);
                    m_MessageQueue.Dispose();
                    m_MessageQueue = null;
                    Logger.Debug("Disconnected from the message queue");
                }

                if (m_MessageJournal != null)
                {
                    Logger.Debug("Disconnecting the from the journal queue");
                    m_MessageJournal.Dispose();
                    m_MessageJournal = null;
                    Logger.Debug("Disconnected from the journal queue");
                }
            }

            m_Disposed = true;
        }
        #endregion
    }
}
