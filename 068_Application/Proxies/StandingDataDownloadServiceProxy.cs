using CYRETIX.Sequoia.LongRunningProcessHostingService.Properties;
using CYRETIX.Sequoia.Server.Client.StandingDataDownloadService;
using System.IO;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies
{
    // written for the build: asks the Standing Data Download Service (endpoint named in the settings) for the latest package
    public class StandingDataDownloadServiceProxy : IStandingDataDownloadServiceProxy
    {
        private static IStandingDataDownloadServiceClient CreateClient()
        {
            return new StandingDataDownloadServiceClient(Settings.Default.StandingDataDownloadServiceEndpointName, null);
        }

        public string GetLatestStandingDataVersionNumber(bool isTest)
        {
            return CreateClient().GetLatestVersionNumber(isTest);
        }

        public Stream GetLatestStandingDataPackage(bool isTest)
        {
            var stream = CreateClient().GetLatest(isTest);
            stream.Position = 0;
            return stream;
        }
    }
}
