/*
 * Contract for scheduling a failed CargoMessage to be processed again.
 */
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.MessageRetry
{
    public interface IMessageRetryService
    {
        void RetryMessage(CargoMessage messageToRetry);
    }
}
