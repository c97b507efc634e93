/*
 * Defines one file for a multiple-file write: a file name and a content stream.
 */
using System.IO;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem
{
    public interface IMultipleFileWriterPayload
    {
        string FileName { get; set; }

        Stream FileContent { get; set; }
    }
}
