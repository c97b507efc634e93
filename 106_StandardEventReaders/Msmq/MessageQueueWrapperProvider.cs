/*
 * Exposes the static MessageQueueWrapper listening-queue factory through an instance method,
 * passing the queue name straight through.
 */
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.Msmq
{
	internal class MessageQueueWrapperProvider<TMessageType> where TMessageType : class
	{
	    internal MessageQueueWrapper<TMessageType> CreateListeningQueue(string queueName)
		{
			return MessageQueueWrapper<TMessageType>.CreateListeningQueue(queueName);
		}
	}
}
