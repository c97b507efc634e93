/*
 * Defines a writer behaviour that splits a single payload into several name and content pairs to
 * write as files.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem
{
    public interface IMultipleFileWriterBehaviour : IOutputWriterBehaviour
    {
        IEnumerable<IMultipleFileWriterPayload> GetFilesToWriteOut(object payload);
    }
}
