/*
 * Describes the engine-wide configuration as a settable list of EventProcessorCfg entries.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.EP.Common.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IEventProcessingEngineCfg
    {
        List<EventProcessorCfg> ProcessorConfigurationDetails { get; set; }
    }
}
