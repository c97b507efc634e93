using System.IO;

namespace CYRETIX.Sequoia.Tariff.Common
{
    /// <summary>
    /// The tariff files of each tariff version, kept by the customs tariff service.
    /// </summary>
    public interface ITariffDocumentRepository
    {
        bool FileExists(string version, string fileName);

        Stream GetFile(string version, string fileName);

        void Add(string version, string fileName, Stream stream);
    }
}
