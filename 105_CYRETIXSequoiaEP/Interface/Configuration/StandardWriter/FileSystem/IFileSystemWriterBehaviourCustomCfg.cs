/*
 * Adds a file extension setting to output writer behaviour configuration.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem
{
    public interface IFileSystemWriterBehaviourCustomCfg : IOutputWriterBehaviourCustomCfg
    {
        string FileExtension { get; }
    }
}
