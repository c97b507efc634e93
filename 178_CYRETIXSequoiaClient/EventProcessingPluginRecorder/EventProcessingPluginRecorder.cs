/*
 * Writes the name and description of each configured processor as one JSON array to
 * EventProcessorProcesses.json in the CYRETIX\Sequoia folder under common application data. The
 * injected file system factory supplies the directory and file wrappers, so a test can supply its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;

using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.EP.Processor.EventProcessingPluginRecorder
{
    public class EventProcessingPluginRecorder : IEventProcessingPluginRecorder
    {
        private readonly IFileSystemFactory m_FileSystemFactory;

        public EventProcessingPluginRecorder(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void CreateConfiguredProcessorsFile(IList<ProcessorInfo> processors)
        {
            var commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			IDirectoryWrapper eventProcessorProcessesPath = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(commonApplicationData, @"CYRETIX\Sequoia"));
			IFileWrapper eventProcessorProcesses = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(eventProcessorProcessesPath.FullName, "EventProcessorProcesses.json"));

            // Each processor becomes one object in order. For example, processors (A, x) and (B,
            // y) give [{"Name":"A","Description":"x"},{"Name":"B","Description":"y"}], and an
            // empty list gives [].
            string listOfProcessorProcesses = "[" + string.Join(",", processors.Select(x => $"{{\"Name\":\"{x.Name}\",\"Description\":\"{x.Description}\"}}")) + "]";

            eventProcessorProcesses.WriteAllText(listOfProcessorProcesses);
        }
    }
}
