/*
 * Contract for a disposable component that is handed an event processing engine to monitor.
 */
using CYRETIX.Sequoia.EP.Common.Interface;
using System;

namespace CYRETIX.Sequoia.EP.Processor
{
    public interface IEventProcessingEngineRestarter : IDisposable
    {
        void Monitor(IEventProcessingEngine eventProcessingEngine);
    }
}
