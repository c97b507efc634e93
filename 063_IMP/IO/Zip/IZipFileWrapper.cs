/*
 * Builds a zip archive from disk files, optionally under an archive folder, and from named byte,
 * stream or text entries, then saves it to a file or a stream.
 */
using System.IO;
using System.Text;

namespace CYRETIX.Common.IO.Zip
{
    public interface IZipFileWrapper
    {
        void AddFile(string filename, string directoryPathInArchive);
        void AddFile(string filename);
        void Save(string fileName);
        void Save(Stream outputStream);
        void AddEntry(string contentName, byte[] content);
        void AddEntry(string contentName, Stream content);
        void AddEntry(string contentName, string content);
        void AddEntry(string contentName, string content, Encoding encoding);
    }
}
