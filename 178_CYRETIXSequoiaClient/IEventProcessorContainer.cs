/*
 * Internal contract for hosting processors with their configuration. HostProcessor returns a
 * container, so hosting calls can be chained before Stop.
 */
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Processor
{
    interface IEventProcessorContainer
    {
        IEventProcessorContainer HostProcessor(IEventProcessor processor, IEventProcessorCfg configuration);

        void Stop();
    }
}
