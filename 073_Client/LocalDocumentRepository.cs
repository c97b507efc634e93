using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: keeps the tariff documents (chapter notes, volume 1 and 3 PDFs) fetched from the tariff
    /// service in the user's isolated storage, one folder per tariff version, so that they open again offline.
    /// </summary>
    public class LocalDocumentRepository : IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(LocalDocumentRepository));
        private readonly IsolatedStorageFile m_Store = IsolatedStorageFile.GetUserStoreForAssembly();

        public TariffOnlineMode OnlineMode { get; set; }

        public void AddToRepository(Stream document, string fileName, string version)
        {
            var folder = GetFolder(version);
            m_Store.CreateDirectory(folder);
            document.Position = 0;
            using (var file = m_Store.CreateFile(Path.Combine(folder, fileName)))
            {
                document.CopyTo(file);
            }
            Logger.Debug(x => x.Message("Stored tariff document [{0}] of [{1}]", fileName, version));
        }

        /// <summary>The stored document, or null if this version's document has not been fetched.</summary>
        public Stream GetFileFromRepository(string fileName, string version)
        {
            var path = Path.Combine(GetFolder(version), fileName);
            if (!m_Store.FileExists(path))
                return null;

            var document = new MemoryStream();
            using (var file = m_Store.OpenFile(path, FileMode.Open, FileAccess.Read))
            {
                file.CopyTo(document);
            }
            document.Position = 0;
            return document;
        }

        public void Dispose()
        {
            m_Store.Dispose();
        }

        private static string GetFolder(string version)
        {
            var invalid = Path.GetInvalidFileNameChars();
            return "TariffDocuments_" + new string((version ?? string.Empty).Select(c => invalid.Contains(c) || c == ':' ? '_' : c).ToArray());
        }
    }
}
