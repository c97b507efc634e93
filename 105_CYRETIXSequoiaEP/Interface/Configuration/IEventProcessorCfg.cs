/*
 * Describes the configuration of one event processor. It carries the raw ProcessorConfiguration
 * text, collections of processor behaviour, input reader and output writer configurations, a
 * shutdown timeout and a user context, and only Enabled and UserContext have setters.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.EP.Common.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IEventProcessorCfg
    {
        string Identifier { get; }
        bool Enabled { get; set; }
        string Name { get; }
        string Description { get; }
        string ProcessorConfiguration { get; }
        IEnumerable<ProcessorBehaviourCfg> ProcessorBehaviourConfigurationDetails { get; }
        IEnumerable<IInputReaderCfg> InputReaderConfigurationDetails { get; }
        IEnumerable<IOutputWriterCfg> OutputWriterConfigurationDetails { get; }
        int ShutdownTimeout { get; }

        UserContextCfg UserContext { get; set; }
    }
}
