using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.ServiceContracts;

namespace CYRETIX.Sequoia.UpdateLauncherService
{
    /// <summary>
    /// Launcher update service for downloading the latest launcher update
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class UpdateLauncherService : IUpdateLauncherService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the latest version of the Update Launcher
        /// </summary>
        /// <param name="request">Required parameters for downloading the latest version of the Update Launcher</param>
        /// <returns><see cref="Stream"/> containing compressed assemblies if the download was successful; otherwise an exception is thrown</returns>
        public Stream GetLatest(GetLatestRequest request)
        {
            return new UpdateLauncherRepository().GetLatestAssembly(request.GetX64Version);
        }

        /// <summary>
        /// Returns the latest launcher version currently stored in the repository
        /// </summary>
        /// <param name="request">Required parameters for the retrival of the latest launcher version</param>
        /// <returns><see cref="GetLatestVersionResponse"/> </returns>
        public GetLatestVersionResponse GetLatestVersion(GetLatestVersionRequest request)
        {
            return new GetLatestVersionResponse {Version = new UpdateLauncherRepository().GetLatestVersion(request.GetX64Version)};
        }
    }
}
