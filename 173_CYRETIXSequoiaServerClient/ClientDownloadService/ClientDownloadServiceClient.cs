/*
 * Calls the remote client download service through a disposable proxy, opening one proxy per call.
 * GetLatestVersion returns the version string from the response. GetLatest buffers the whole
 * download in memory and returns that copy.
 */
using System;
using System.IO;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ClientDownloadService
{
    public class ClientDownloadServiceClient : ServiceClient<IClientDownloadService>, IClientDownloadServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ClientDownloadServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new {0} using endpoint name:[{1}]", typeof (ClientDownloadServiceClient).Name, configurationEndPointName);
        }

        public string GetLatestVersion()
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetLatestVersion(new GetLatestVersionRequest());
                return response.Version;
            }
        }

        public Stream GetLatest()
        {
            // The download is copied into this MemoryStream because the remote stream and the
            // proxy are disposed when the using blocks end, so the caller gets data that outlives
            // both.
            var stream = new MemoryStream();
            using (var proxy = GetDisposableProxy())
            using (var download = proxy.Channel.GetLatest(new GetLatestRequest()))
            {
                CYRETIX.Common.Utilities.CopyStream(download, stream);
            }

            // Rewinds after the copy, which leaves the position at the end; without this the
            // caller would read nothing.
            stream.Position = 0;
            return stream;
        }
    }
}
