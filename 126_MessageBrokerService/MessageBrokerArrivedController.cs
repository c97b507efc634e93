namespace CYRETIX.Sequoia.MessageBroker
{
    using System;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.MessageBroker.MessagingQueue;

    public class MessageBrokerArrivedController : IMessageBrokerArrivedController
    {
        private static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IMessageBrokerServiceQueue m_MessageBrokerServiceQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_MessageQueueWrapper;

        public MessageQueueWrapper<CargoMessage> QueueToOrchestrationEngine => this.m_MessageQueueWrapper;


        public MessageBrokerArrivedController(IMessageBrokerServiceQueue messageBrokerServiceQueue)
        {
            this.m_MessageBrokerServiceQueue = messageBrokerServiceQueue;
            this.m_MessageQueueWrapper =
                MessageQueueWrapper<CargoMessage>.CreatePostingQueue(
                    Properties.Settings.Default.RealOrchestrationEngineInboundQueue);
        }

        public void  Arrived(CargoMessage message, string groupIdentifier, object syncObject)
        {
            Logger.Debug(x=>x.Message("Group identifier is {0}", groupIdentifier));
            message.MessageGroupIdentifier = groupIdentifier;

            lock (syncObject)
            {
                Logger.Debug("Adding message to queue...");
                this.m_MessageBrokerServiceQueue.Enqueue(new CargoMessageDetail(message, DateTime.Now, false));
                Logger.Debug("Message added to the queue, attempting to get a lock for queue access...");
                Logger.Debug(x=>x.Message("Getting the next message for group identifier {0}", groupIdentifier));
                var nextMessageInQueue = this.m_MessageBrokerServiceQueue.Peek(groupIdentifier);
                Logger.Debug("Message retrieved...");

                // Message groupings are determined on a round robin basis. However to get around the large load message
                // when we get a message in for a group id that doesn't have any messages waiting in the queue, instead of
                // queueing it and then having to wait for next poll, forward it straight away to the queue to the orchestration engine.
                if (nextMessageInQueue.ForwardedForProcessing == false && 
                    nextMessageInQueue.CargoMessage.Message == message.Message)
                {
                    Logger.Debug(x => x.Message(
                                        "The message added is the message that was just added to the queue; this should be sent straight away."));

                    this.m_MessageQueueWrapper.Send(message);
                    this.m_MessageBrokerServiceQueue.SetCargoMessageProcessed(nextMessageInQueue);
                }
                else
                {
                     Logger.Debug(x => x.Message(
                                         "Either the message retrieved differs from the one just added and will be sent in due course or it is already being processed"));
                }
            }


        }
    }
}
