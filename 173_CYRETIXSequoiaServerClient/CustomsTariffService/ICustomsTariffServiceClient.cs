using System.IO;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.CustomsTariffService
{
    /// <summary>
    /// CustomsTariffServiceClient Interface.
    /// </summary>
    public interface ICustomsTariffServiceClient : IServiceClient
    {
        /// <summary>Gets the tariff information.</summary>
        /// <param name="request">The request to get the tariff information.</param>
        /// <returns>The GetTariffInformationResponse object.</returns>
        GetTariffInformationResponse GetTariffInformation(GetTariffInformationRequest request);

        /// <summary>Gets the chapter headings.</summary>
        /// <param name="request">The request for chapter headings</param>
        /// <returns>A list of Chapter headings.</returns>
        GetChapterHeadingsResponse GetChapterHeadings(GetChapterHeadingsRequest request);

        /// <summary>Gets the list of summary headings for a given coverage month and chapter code.</summary>
        /// <param name="request">Specifications of the query.</param>
        /// <returns>A list of commmodity summaries.</returns>
        GetTariffRowsByChapterResponse GetTariffRowsByChapter(GetTariffRowsByChapterRequest request);

        /// <summary>Gets the details of a commodity code for a given date.</summary>
        /// <param name="request">The details of the query to execute.</param>
        /// <returns>A information related to a specific commodity. </returns>
        GetCommodityDetailResponse GetCommodityDetail(GetCommodityDetailRequest request);

        /// <summary>Gets the headings and goods codes that a keyword appears within.</summary>
        /// <param name="request">The details of the query to execute, including coverage date and keyword.</param>
        /// <returns>A response containing all the headings and goods codes that a keyword has appeared in.</returns>
        GetHeadingsByKeywordResponse GetHeadingsByKeyword(GetHeadingsByKeywordRequest request);

        /// <summary>Gets the supplementary units for a given commodity code.</summary>
        /// <param name="request">The request containing the commodity code and coverage date.</param>
        /// <returns>The supplementary units for the given commodity code.</returns>
        GetCommoditySupplementaryUnitsResponse GetCommoditySupplementaryUnits(GetCommoditySupplementaryUnitsRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        Stream GetFile(GetFileRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        GetFilesResponse GetFiles(GetFilesRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        GetVolumeFilenamesResponse GetVolumeFilenames(GetVolumeFilenamesRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        GetCommodityDetailResponse GetFootNotes(GetFootNotesRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        IsValidCommodityCodeResponse IsCommodityCodeValid(IsValidCommodityCodeRequest request);

        [System.ServiceModel.OperationContract(IsOneWay = false)]
        GetMatchingPartialCommodityCodeWithApplicableDutyResponse GetMatchingPartialCommodityCodeWithApplicableDuty(GetMatchingPartialCommodityCodeWithApplicableDutyRequest withApplicableDutyRequest);
    }
}
