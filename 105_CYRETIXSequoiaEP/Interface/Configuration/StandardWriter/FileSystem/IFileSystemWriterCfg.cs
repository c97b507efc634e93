/*
 * Adds an output path and an asynchronous-writing flag to writer configuration.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem
{
    public interface IFileSystemWriterCfg : IOutputWriterCustomCfg
    {
        string OutputPath { get; }
        bool IsAsync { get; }
    }
}
