/*
 * Owns one FileStream opened in the constructor and forwards position, write, flush and close
 * calls to it through IFileStreamWrapper. Because the file is opened at construction, a missing
 * path or a sharing conflict surfaces from the constructor. Callers must call Close to release the
 * handle.
 */
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public class FileStreamWrapper : IFileStreamWrapper
    {
        private readonly FileStream m_WrappedFileStream;

        /// <summary>
        /// Returns the underlying stream itself, so reads and writes through it move the same
        /// Position.
        /// </summary>
        public Stream Stream { get { return m_WrappedFileStream; } }
        public long Position { get { return m_WrappedFileStream.Position; } set { m_WrappedFileStream.Position = value; } }
        public bool CanWrite { get { return m_WrappedFileStream.CanWrite; } }

        public FileStreamWrapper(string path, FileMode mode, FileAccess access)
        {
            m_WrappedFileStream = new FileStream(path, mode, access);
        }

        public FileStreamWrapper(string path, FileMode mode, FileAccess access, FileShare share)
        {
            m_WrappedFileStream = new FileStream(path, mode, access, share);
        }

        public void Flush()
        {
            m_WrappedFileStream.Flush();
        }

        public void Close()
        {
            m_WrappedFileStream.Close();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            m_WrappedFileStream.Write(buffer, offset, count);
        }
    }
}
