/*
 * Contract for a handler that receives CargoMessage arrivals raised by a message queue.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public interface IReceiveMessageService
    {
        void MessageArrived(object sender, MessageArrivedEventArgs<CargoMessage> e);
    }
}
