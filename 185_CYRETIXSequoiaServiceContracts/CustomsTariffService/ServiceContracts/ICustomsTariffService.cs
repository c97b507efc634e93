/*
 * Declares the WCF tariff service, with request/response operations for tariff information,
 * chapter browsing, commodity details, keyword search, supplementary units, files and commodity
 * code validation. Most operation names match the members of ICustomsTariffDataSource, but here
 * each one wraps its arguments in a request object.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    #region

    using System.IO;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

    #endregion

    [ServiceContract]
    public interface ICustomsTariffService
    {
        [OperationContract]
        GetTariffInformationResponse GetTariffInformation(GetTariffInformationRequest request);

        [OperationContract]
        GetChapterHeadingsResponse GetChapterHeadings(GetChapterHeadingsRequest request);

        /// <summary>
        /// Declares ChapterDoesNotExistFault, so clients can catch a typed fault for the requested
        /// chapter; no other operation in this contract declares it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ChapterDoesNotExistFault))]
        GetTariffRowsByChapterResponse GetTariffRowsByChapter(GetTariffRowsByChapterRequest request);

        [OperationContract]
        GetCommodityDetailResponse GetCommodityDetail(GetCommodityDetailRequest request);

        /// <summary>
        /// Declares two distinct search-term faults, so clients need a handler for each typed
        /// FaultException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SearchTermNotAllowedFault))]
        [FaultContract(typeof(SearchTermTooShortFault))]
        GetHeadingsByKeywordResponse GetHeadingsByKeyword(GetHeadingsByKeywordRequest request);

        [OperationContract]
        GetCommoditySupplementaryUnitsResponse GetCommoditySupplementaryUnits(GetCommoditySupplementaryUnitsRequest request);

        /// <summary>
        /// Returns a raw Stream, unlike GetFiles below, which returns a response object.
        /// </summary>
        [OperationContract]
        Stream GetFile(GetFileRequest request);

        [OperationContract]
        GetFilesResponse GetFiles(GetFilesRequest request);

        [OperationContract]
        GetVolumeFilenamesResponse GetVolumeFilenames(GetVolumeFilenamesRequest request);

        /// <summary>
        /// Shares GetCommodityDetailResponse with GetCommodityDetail, so both operations return the
        /// same response shape.
        /// </summary>
        [OperationContract]
        GetCommodityDetailResponse GetFootNotes(GetFootNotesRequest request);

        [OperationContract]
        IsValidCommodityCodeResponse IsCommodityCodeValid(IsValidCommodityCodeRequest request);

        [OperationContract]
        GetMatchingPartialCommodityCodeWithApplicableDutyResponse GetMatchingPartialCommodityCodeWithApplicableDuty(
            GetMatchingPartialCommodityCodeWithApplicableDutyRequest withApplicableDutyRequest);
    }
}
