/*
 * Defines a file system reader behaviour that builds processor input from a single file name.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.FileSystem
{
    public interface IFileSystemInputReaderBehaviour : IInputReaderBehaviour
    {
        bool CanGenerateProcessorInput { get; }

        object GenerateProcessorInput(string fileName);
    }
}
