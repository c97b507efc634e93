/*
 * Exposes the two static posting-queue factories of MessageQueueWrapper as instance methods, each
 * passing the queue name through unchanged and returning the wrapper it builds.
 */
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.Msmq
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of queue names.
    /// </summary>
    internal class MessageQueueWrapperProvider<TMessageType> where TMessageType : class
    {

        internal MessageQueueWrapper<TMessageType> CreatePostingQueue(string queueName)
        {
            return MessageQueueWrapper<TMessageType>.CreatePostingQueue(queueName);
        }

        internal MessageQueueWrapper<TMessageType> CreateUnformattedPostingQueue(string queueName)
        {
            return MessageQueueWrapper<TMessageType>.CreateUnformattedPostingQueue(queueName);
        }
    }

}
