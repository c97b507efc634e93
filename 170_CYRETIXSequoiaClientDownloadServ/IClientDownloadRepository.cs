/*
 * Contract for finding the newest client package: its version string and its contents.
 */
using System.IO;

namespace CYRETIX.Sequoia.ClientDownloadService
{
    public interface IClientDownloadRepository
    {
        string GetLatestVersion();

        Stream GetLatestAssembly();
    }
}
