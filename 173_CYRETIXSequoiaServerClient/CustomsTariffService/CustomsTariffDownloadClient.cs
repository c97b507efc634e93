/*
 * Passes tariff download requests through to a remote tariff download service. The class both
 * derives from ServiceClient over ITariffDownloadService and implements that same contract, so it
 * can stand wherever the contract is expected. Every operation follows one pattern: get a
 * disposable proxy from the base, forward the caller's request object unchanged to proxy.Channel,
 * and return the response or Stream. The proxy is disposed as each using block exits.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.CustomsTariffService
{
    public class CustomsTariffDownloadClient : ServiceClient<ITariffDownloadService>, ITariffDownloadService
    {
        /// <summary>
        /// Static logger shared by all instances, resolved for this class type by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This overload also hands a credential to the base client; the endpoint is picked by its
        /// configuration name.
        /// </summary>
        public CustomsTariffDownloadClient(string configurationEndPointName, ICredential credential) : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new CustomsTariffDownloadClient using endpoint name:[{0}]",
                    configurationEndPointName);
        }

        /// <summary>
        /// Overload without a credential; only the endpoint name goes to the base.
        /// </summary>
        public CustomsTariffDownloadClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new CustomsTariffDownloadClient using endpoint name:[{0}]",
                    configurationEndPointName);
        }

        public GetManifestResponse GetManifest(GetManifestRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetManifest(request);
            }
        }

        /// <summary>
        /// Returns the channel's Stream directly; nothing here reads or copies it.
        /// </summary>
        public Stream GetTariff(GetTariffRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTariff(request);
            }
        }

        public Stream GetFile(GetFileRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetFile(request);
            }
        }

        public GetFilesResponse GetFiles(GetFilesRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetFiles(request);
            }
        }

        public GetLatestTariffApplicationVersionResponse GetLatestTariffApplicationVersion(GetLatestTariffApplicationVersionRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetLatestTariffApplicationVersion(request);
            }
        }

        public Stream GetTariffApplicationZip(GetTariffApplicationZipRequest request)
        {
            using(var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTariffApplicationZip(request);                
            }
        }

        /// <summary>
        /// Goes through the same proxy path as the other calls, with the result returned as a
        /// Stream.
        /// </summary>
        public Stream Echo(EchoRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.Echo(request);
            }
        }
    }
}
