/*
 * Defines a processor that holds lists of behaviours, readers and writers. Configure takes raw
 * configuration text, and ProcessInput accepts one untyped input.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IEventProcessor
    {
        IList<IProcessorBehaviour> ProcessorBehaviours { get; }

        IList<IInputReader> InputReaders { get; }

        IList<IOutputWriter> OutputWriters { get; }

        void Configure(string processorConfiguration);

        void ProcessInput(object processorInput);
    }
}
