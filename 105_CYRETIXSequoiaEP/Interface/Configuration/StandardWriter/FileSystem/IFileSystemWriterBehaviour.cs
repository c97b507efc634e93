/*
 * Defines a file writer behaviour that can supply a file name and format the payload as a stream,
 * with each ability flagged by its own Can property.
 */
using System.IO;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem
{
    public interface IFileSystemWriterBehaviour : IOutputWriterBehaviour
    {
        bool CanProvideFileName { get; }

        bool CanFormatOutput { get; }

        string ProvideFileName(object outputPayload);

        Stream FormatOutput(object outputPayload);
    }
}
