/*
 * Wraps the customs tariff query service on the client side: commodity codes, chapters, headings,
 * footnotes, supplementary units, files and volume file names. Each method takes a request data
 * contract and gets a disposable proxy from the ServiceClient base. It forwards the request
 * unchanged to proxy.Channel and returns whatever the channel returns. The class has no fields of
 * its own beyond a static logger. Instances are built with a configuration endpoint name and,
 * optionally, a credential for the base.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.CustomsTariffService
{
    public class CustomsTariffServiceClient : ServiceClient<ICustomsTariffService>, ICustomsTariffServiceClient
    {
        /// <summary>
        /// Static logger, one per class, named after this type through reflection on the
        /// initializer's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Overload taking only the endpoint name; the base receives no credential.
        /// </summary>
        public CustomsTariffServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new CustomsTariffServiceClient using endpoint name:[{0}]",
                    configurationEndPointName);
        }

        /// <summary>
        /// Passes the credential to the base along with the endpoint name, which is logged but not
        /// checked here.
        /// </summary>
        public CustomsTariffServiceClient(string configurationEndPointName, ICredential credential) : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new CustomsTariffServiceClient using endpoint name:[{0}]",
                    configurationEndPointName);
        }

        /// <summary>
        /// Each call opens its own proxy and disposes it when the using block ends, so no proxy is
        /// reused across methods.
        /// </summary>
        public GetTariffInformationResponse GetTariffInformation(GetTariffInformationRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTariffInformation(request);
            }
        }

        public GetChapterHeadingsResponse GetChapterHeadings(GetChapterHeadingsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetChapterHeadings(request);
            }
        }

        public GetTariffRowsByChapterResponse GetTariffRowsByChapter(GetTariffRowsByChapterRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetTariffRowsByChapter(request);
            }
        }

        public GetCommodityDetailResponse GetCommodityDetail(GetCommodityDetailRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCommodityDetail(request);
            }
        }

        public GetHeadingsByKeywordResponse GetHeadingsByKeyword(GetHeadingsByKeywordRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetHeadingsByKeyword(request);
            }
        }

        public GetCommoditySupplementaryUnitsResponse GetCommoditySupplementaryUnits(GetCommoditySupplementaryUnitsRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetCommoditySupplementaryUnits(request);
            }
        }

        /// <summary>
        /// Hands back the channel's Stream as is; this method neither reads nor copies it.
        /// </summary>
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

        public GetVolumeFilenamesResponse GetVolumeFilenames(GetVolumeFilenamesRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetVolumeFilenames(request);
            }
        }

        public GetCommodityDetailResponse GetFootNotes(GetFootNotesRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetFootNotes(request);
            }
        }

        /// <summary>
        /// Validity is decided by the remote service; this client only relays the request and its
        /// IsValidCommodityCodeResponse.
        /// </summary>
        public IsValidCommodityCodeResponse IsCommodityCodeValid(IsValidCommodityCodeRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.IsCommodityCodeValid(request);
            }
        }

        /// <summary>
        /// Partial-code matching with applicable duty is done remotely; this method only relays the
        /// request.
        /// </summary>
        public GetMatchingPartialCommodityCodeWithApplicableDutyResponse GetMatchingPartialCommodityCodeWithApplicableDuty(GetMatchingPartialCommodityCodeWithApplicableDutyRequest withApplicableDutyRequest)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.GetMatchingPartialCommodityCodeWithApplicableDuty(withApplicableDutyRequest);
            }
        }
    }
}
