/*
 * Defines a cleanup reader behaviour that turns a whole batch of wrapped files into a single
 * processor input. CanGenerateProcessorInput reports whether it can do so.
 */
using System.Collections.Generic;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem
{
    public interface IFileSystemCleanupInputReaderBehaviour : IInputReaderBehaviour
    {
        bool CanGenerateProcessorInput { get; }

        object GenerateProcessorInput(IEnumerable<IFileWrapper> files);
    }
}
