using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.MessageBroker
{
    /// <summary>
    /// Message broker arrived controller interface
    /// </summary>
    public interface IMessageBrokerArrivedController
    {
        /// <summary>
        /// Arriveds the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <param name="syncObject">The sync object.</param>
        void Arrived(CargoMessage message, string groupIdentifier, object syncObject);

        /// <summary>
        /// Gets the queue to cargo orchestration engine.
        /// </summary>
        /// <value>The queue to cargo orchestration engine.</value>
        MessageQueueWrapper<CargoMessage> QueueToOrchestrationEngine { get; }
    }
}
