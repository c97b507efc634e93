/*
 * Read-only name and description pair for one processor, set once in the constructor and written
 * out by the recorder.
 */
namespace CYRETIX.Sequoia.EP.Processor.EventProcessingPluginRecorder
{
    public class ProcessorInfo
    {
        public string Name { get; }
        public string Description { get; }

        public ProcessorInfo(string name, string description)
        {
            Name = name;
            Description = description;
        }

    }
}
