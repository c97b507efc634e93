/*
 * Client-side proxy for the advertisements download service. It implements the service contract
 * itself, so callers use it like the service. Each call opens a disposable proxy from the base
 * class, forwards the request unchanged and disposes the wrapper when the call returns or throws.
 */
using System.Reflection;
using CYRETIX.Sequoia.Service.Contracts.AdvertisingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AdvertisingService.ServiceContracts;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Client.AdvertisingService
{
    public class AdvertisementsDownloadClient : ServiceClient<IAdvertisementsDownloadService>, IAdvertisementsDownloadService
    {
        /// <summary>
        /// Resolved once for the type; DeclaringType here is AdvertisementsDownloadClient, so log
        /// entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public AdvertisementsDownloadClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new AdvertisementsDownloadClient using endpoint name:[{0}]", configurationEndPointName));
        }

        public GetAdvertisementsResponse GetAdvertisements(GetAdvertisementsRequest request)
        {
            using (ServiceClientWrapper<IAdvertisementsDownloadService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetAdvertisements(request);
            }
        }
    }
}
