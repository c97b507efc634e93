/*
 * Writable stream operations: the underlying stream, position, flushing, closing and writing byte
 * ranges.
 */
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public interface IFileStreamWrapper
    {
        Stream Stream { get; }
        long Position { get; set; }
        bool CanWrite { get; }

        void Flush();
        void Close();
        void Write(byte[] buffer, int offset, int count);
    }
}
