/*
 * Contract for recording the configured processors, so callers can replace the file-writing
 * implementation.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Processor.EventProcessingPluginRecorder
{
    public interface IEventProcessingPluginRecorder
    {
        void CreateConfiguredProcessorsFile(IList<ProcessorInfo> processors);
    }
}
