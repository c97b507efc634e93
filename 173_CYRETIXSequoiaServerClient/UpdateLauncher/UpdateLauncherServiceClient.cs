using System.IO;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.UpdateLauncher
{
    /// <summary>
    /// The update launcher client
    /// </summary>
    public class UpdateLauncherServiceClient : ServiceClient<IUpdateLauncherService>, IUpdateLauncherServiceClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateLauncherServiceClient"/> class.
        /// </summary>
        /// <param name="configurationEndPointName">The endpoint name as specified in the configuration file.</param>
        public UpdateLauncherServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
        }

        /// <summary>
        /// Gets the latest version.
        /// </summary>
        /// <param name="get64BitVersion">If set to true gets the latest 64bit version otherwise gets 32 bit version.</param>
        /// <returns></returns>
        public string GetLatestVersion(bool get64BitVersion)
        {
            using (var wrapper = GetDisposableProxy())
            {
                var response = wrapper.Channel.GetLatestVersion(new GetLatestVersionRequest { GetX64Version = get64BitVersion }); 
                return response.Version;
            }
        }

        /// <summary>
        /// Gets the latest.
        /// </summary>
        /// <param name="get64BitVersion">If set to true gets the latest 64bit version otherwise gets 32 bit version.</param>
        /// <returns>a file stream</returns>
        public Stream GetLatest(bool get64BitVersion)
        {
            using (var wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetLatest(new GetLatestRequest() { GetX64Version = get64BitVersion });
            }
        }
    }
}
