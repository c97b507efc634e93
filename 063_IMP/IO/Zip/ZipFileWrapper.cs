// Written for the build (no file of the first commit holds it): the zip archive behind IZipFileWrapper (DotNetZip), as
// 163's scheduled report generators call it to compress a report's CSV before it is saved and sent.
using System.IO;
using System.Text;
using Ionic.Zip;

namespace CYRETIX.Common.IO.Zip
{
    public class ZipFileWrapper : IZipFileWrapper
    {
        private readonly ZipFile m_ZipFile = new ZipFile();

        public void AddFile(string filename, string directoryPathInArchive) => m_ZipFile.AddFile(filename, directoryPathInArchive);

        public void AddFile(string filename) => m_ZipFile.AddFile(filename);

        public void Save(string fileName) => m_ZipFile.Save(fileName);

        public void Save(Stream outputStream) => m_ZipFile.Save(outputStream);

        public void AddEntry(string contentName, byte[] content) => m_ZipFile.AddEntry(contentName, content);

        public void AddEntry(string contentName, Stream content) => m_ZipFile.AddEntry(contentName, content);

        public void AddEntry(string contentName, string content) => m_ZipFile.AddEntry(contentName, content);

        public void AddEntry(string contentName, string content, Encoding encoding) => m_ZipFile.AddEntry(contentName, content, encoding);
    }
}
