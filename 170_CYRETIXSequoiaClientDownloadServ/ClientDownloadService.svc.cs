/*
 * Exposes the repository through a per-call WCF service: each operation builds a new
 * ClientDownloadRepository, so every request rescans the deploy folder. GetLatest returns the
 * package as a stream, and GetLatestVersion wraps the version string in a response object.
 */
using System.IO;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.ServiceContracts;

namespace CYRETIX.Sequoia.ClientDownloadService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class ClientDownloadService : IClientDownloadService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public Stream GetLatest(GetLatestRequest request)
        {
            // A FileNotFoundException from the repository is not caught here and leaves the
            // operation.
            return new ClientDownloadRepository().GetLatestAssembly();
        }

		public GetLatestVersionResponse GetLatestVersion(GetLatestVersionRequest request)
        {
            return new GetLatestVersionResponse
            {
                Version = new ClientDownloadRepository().GetLatestVersion()
            };
        }
    }
}
