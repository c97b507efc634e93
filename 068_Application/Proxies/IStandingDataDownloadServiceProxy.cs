/*
 * Contract for fetching the latest standing data version number and package stream, with a flag
 * selecting test data.
 */
using System.IO;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies
{
    public interface IStandingDataDownloadServiceProxy
    {
        string GetLatestStandingDataVersionNumber(bool isTest);
        Stream GetLatestStandingDataPackage(bool isTest);
    }
}
