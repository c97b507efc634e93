/*
 * Implements the customs tariff WCF service: each operation reads tariff data from the injected
 * data provider, maps the domain results to DTOs and returns them in a response object. A null or
 * empty provider result usually gives an empty response rather than an error. Tariff documents and
 * file lists are the exception: they are keyed by the tariff's AssemblyVersion and, when not held
 * locally, are fetched from a remote download client. The downloaded files go into the document
 * repository. The partial commodity code lookup walks a chapter's browser rows and loads commodity
 * details one by one to pick a single commodity by its standard duty and standard VAT measures.
 */
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;
using CYRETIX.Sequoia.Tariff.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using IsValidCommodityCodeRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.IsValidCommodityCodeRequest;
using GetCommodityDetailRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetCommodityDetailRequest;
using GetCommodityDetailResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetCommodityDetailResponse;
using GetChapterHeadingsRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetChapterHeadingsRequest;
using GetChapterHeadingsResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetChapterHeadingsResponse;
using GetCommoditySupplementaryUnitsRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetCommoditySupplementaryUnitsRequest;
using GetCommoditySupplementaryUnitsResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetCommoditySupplementaryUnitsResponse;
using GetFileRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetFileRequest;
using GetFilesRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetFilesRequest;
using GetFilesResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetFilesResponse;
using GetFootNotesRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetFootNotesRequest;
using GetHeadingsByKeywordRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetHeadingsByKeywordRequest;
using GetHeadingsByKeywordResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetHeadingsByKeywordResponse;
using GetMatchingPartialCommodityCodeWithApplicableDutyRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetMatchingPartialCommodityCodeWithApplicableDutyRequest;
using ChapterDoesNotExistException = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.ChapterDoesNotExistException;
using GetMatchingPartialCommodityCodeWithApplicableDutyResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetMatchingPartialCommodityCodeWithApplicableDutyResponse;
using GetTariffInformationRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetTariffInformationRequest;
using GetTariffInformationResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetTariffInformationResponse;
using GetTariffRowsByChapterRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetTariffRowsByChapterRequest;
using GetTariffRowsByChapterResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetTariffRowsByChapterResponse;
using IsValidCommodityCodeResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.IsValidCommodityCodeResponse;
using GetVolumeFilenamesRequest = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetVolumeFilenamesRequest;
using GetVolumeFilenamesResponse = CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts.GetVolumeFilenamesResponse;
using CustomsTariffFaultHandler = CYRETIX.Sequoia.Service.Common.FaultHandling.ServiceBoundaryErrorHandlerAttribute;
using ITariffDocumentRepository = CYRETIX.Sequoia.Tariff.Common.ITariffDocumentRepository;

namespace CYRETIX.Sequoia.CustomsTariffService
{
    /// <summary>
    /// PerCall makes WCF build a new instance of this class for every call, so the instance fields
    /// below belong to that one call only.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [CustomsTariffFaultHandler]
    [ServiceHostExtension(typeof(CustomsTariffServiceUpdaterExtension))]
    public class CustomsTariffService : ICustomsTariffService
    {
        #region Fields

        /// <summary>
        /// Source of all tariff data. The DataProvider property returns this same object, so
        /// methods may use either.
        /// </summary>
        private readonly ICustomsTariffDataProvider m_CustomsTariffDataProvider;
        /// <summary>
        /// Local store of tariff documents keyed by version and file name; GetFile reads from it
        /// and fills it.
        /// </summary>
        private readonly ITariffDocumentRepository m_TariffDocumentRepository;
        /// <summary>
        /// Factory for the domain entities this class creates itself: measure countries and
        /// download credentials.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion Fields

        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected ICustomsTariffDataProvider DataProvider
        {
            get { return m_CustomsTariffDataProvider; }
        }

        /// <summary>
        /// Only stores the three dependencies; no work happens until an operation is called.
        /// </summary>
        public CustomsTariffService(ICustomsTariffDataProvider customTariffDataProvider, ITariffDocumentRepository tariffDocumentRepository, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CustomsTariffDataProvider = customTariffDataProvider;
            m_TariffDocumentRepository = tariffDocumentRepository;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The response's TariffInformation stays unset when the provider returns null.
        /// </summary>
        public GetTariffInformationResponse GetTariffInformation(GetTariffInformationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch tariff information"));
            var outbound = new GetTariffInformationResponse();

            var result = DataProvider.GetTariffInformation();

            if (result != null)
            {
                outbound.TariffInformation = TariffInformationDtoMapper.ToDto(result);
            }

            Logger.Debug(x => x.Message("Returning tariff information"));
            return outbound;
        }

        /// <summary>
        /// Headings are mapped one by one and appended in the order the provider yields them. A
        /// null or empty result leaves the response's collection as it was built.
        /// </summary>
        public GetChapterHeadingsResponse GetChapterHeadings(GetChapterHeadingsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch chapter headings"));
            var response = new GetChapterHeadingsResponse();

            var chapterHeadings = DataProvider.GetChapterHeadings();

            if (chapterHeadings != null && chapterHeadings.Any())
            {
                chapterHeadings
                    .ToList()
                    .ForEach(chapterHeading => response.ChapterHeadings.Add(ChapterHeadingDtoMapper.ToDto(chapterHeading)));
            }

            Logger.Debug(x => x.Message("Returning chapter headings"));
            return response;
        }

        /// <summary>
        /// A missing chapter reaches the caller as a typed fault, not an empty row list.
        /// </summary>
        public GetTariffRowsByChapterResponse GetTariffRowsByChapter(GetTariffRowsByChapterRequest request)
        {
            var chapterNumber = request.ChapterNumber;

            Logger.Debug(x => x.Message("Received request to fetch tariff rows for chapter number [{0}]", chapterNumber));
            var response = new GetTariffRowsByChapterResponse();

            try
            {
                var tariffBrowserRows = DataProvider.GetTariffBrowserRowByChapterNumber(chapterNumber);
                if (tariffBrowserRows != null
                    && tariffBrowserRows.Any())
                {
                    tariffBrowserRows
                        .ToList()
                        .ForEach(tariffRow => response.TariffBrowserRows.Add(TariffBrowserRowDtoMapper.ToDto(tariffRow)));
                }
            }
            catch(ChapterDoesNotExistException ex)
            {
                Logger.Debug(x => x.Message("No data exists for Chapter {0}", chapterNumber).Exception(ex));
                // Translates the provider's exception into
                // FaultException<ChapterDoesNotExistFault>. The fault carries the requested
                // chapter number, so a WCF client can catch this case as a contract fault.
                throw new FaultException<ChapterDoesNotExistFault>(new ChapterDoesNotExistFault { ChapterNumber = chapterNumber },
                    new FaultReason("No Chapter data exists in tariff data source"));
            }

            Logger.Debug(x => x.Message("Returning tariff rows for chapter number [{0}]", chapterNumber));
            return response;
        }

        /// <summary>
        /// The related countries must be filled in on the domain object before mapping, so that the
        /// DTO carries the countries derived from Participant.
        /// </summary>
        public GetCommodityDetailResponse GetCommodityDetail(GetCommodityDetailRequest request)
        {
            var commodityCode = request.CommodityCode;
            Logger.Debug(x => x.Message("Received request to fetch commodity details for commodity code [{0}]", commodityCode));
            var response = new GetCommodityDetailResponse();

            var result = DataProvider.GetCommodityDetailsByCommodityCode(commodityCode);

            if (result != null)
            {
                DetermineRelatedCountriesRequired(result);
                response.CommodityDetail = CommodityDetailV4DtoMapper.ToDto(result);
            }

            Logger.Debug(x => x.Message("Returning commodity details for commodity code [{0}]", commodityCode));
            return response;
        }

        /// <summary>
        /// Determines the related countries required.
        /// </summary>
        /// <remarks>
        /// In some cases the data we receive from the data provider has the Participant field set with Name and country code.<br/>
        /// In this case we need better to populate the related countries field with the country name and code for the UI to display correctly
        /// </remarks>
        /// <param name="result">The result.</param>
        private void DetermineRelatedCountriesRequired(ICommodityDetail result)
        {
            // Only measures that come with no related countries are touched; measures that already
            // list countries keep them unchanged.
            if (result.Measures != null)
            {
                foreach (ICommodityMeasure commodityMeasure in result.Measures)
                {
                    if ((commodityMeasure.RelatedCountries == null) || (!commodityMeasure.RelatedCountries.Any()))
                    {
                        TryPopulateRelatedCountriesWithParticipant(commodityMeasure);
                    }
                }
            }
        }

        /// <summary>
        /// Tries the populate related countries with participant.
        /// </summary>
        /// <param name="commodityMeasure">The commodity measure.</param>
        /// <remarks>If the related countries returned from the data provider are empty, we can use the Participant field to populate countries.</remarks>
        private void TryPopulateRelatedCountriesWithParticipant(ICommodityMeasure commodityMeasure)
        {
            // Participant is expected as a name followed by a bracketed two-letter code. For
            // example "France [FR]": '[' is at index 7, the code is the 2 characters from index 8
            // ("FR"), and the name is the first 6 characters ("France"). That is up to the
            // character before the space that precedes '['.
            if (!string.IsNullOrEmpty(commodityMeasure.Participant)
                && commodityMeasure.Participant.Contains("[")
                && commodityMeasure.Participant.Contains("]"))
            {
                var isoCountryCode = commodityMeasure.Participant.Substring(commodityMeasure.Participant.IndexOf("[", StringComparison.InvariantCultureIgnoreCase) + 1, 2);
                var commodityMeasureCountryName = commodityMeasure.Participant.Substring(0, commodityMeasure.Participant.IndexOf("[", StringComparison.InvariantCultureIgnoreCase) - 1);

                // A country is added only when both parts come out non-empty. The list is created
                // here if it was null, so the measure ends up with exactly one derived country.
                if ((!string.IsNullOrEmpty(isoCountryCode)) && (!string.IsNullOrEmpty(commodityMeasureCountryName)))
                {
                    if (commodityMeasure.RelatedCountries == null)
                    {
                        commodityMeasure.RelatedCountries = new List<ICommodityMeasureCountry>();
                    }

                    // The new country entity gets a fresh id from GuidComb before its code and
                    // name are set.
                    var commodityMeasureCountry = m_DomainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasureCountry>(GuidComb.NewComb());
                    commodityMeasureCountry.IsoCountryCode = isoCountryCode;
                    commodityMeasureCountry.CountryName = commodityMeasureCountryName;

                    commodityMeasure.RelatedCountries.Add(commodityMeasureCountry);
                }
            }
        }

        /// <summary>
        /// The search term is passed to the provider unchanged, and each match is mapped and
        /// appended in provider order.
        /// </summary>
        public GetHeadingsByKeywordResponse GetHeadingsByKeyword(GetHeadingsByKeywordRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch chapter headings matching keyword / phrase [{0}]", request.SearchTerm));
            var response = new GetHeadingsByKeywordResponse();

            var keywordSearchResult = DataProvider.GetHeadingsByKeyword(request.SearchTerm);
            if (keywordSearchResult != null
                && keywordSearchResult.Any())
            {
                keywordSearchResult
                    .ToList()
                    .ForEach(searchResult => response.KeywordSearchResults.Add(KeywordSearchResultDtoMapper.ToDto(searchResult)));
            }

            Logger.Debug(x => x.Message("Returning [{0}] results", response.KeywordSearchResults.Count));
            return response;
        }

        /// <summary>
        /// A null provider result is not an error to the caller. It is logged as a warning, and
        /// CommoditySupplementaryUnits stays unset.
        /// </summary>
        public GetCommoditySupplementaryUnitsResponse GetCommoditySupplementaryUnits(GetCommoditySupplementaryUnitsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch supplementary units for comoidty code [{0}]", request.CommodityCode));
            var outbound = new GetCommoditySupplementaryUnitsResponse();

            var result = DataProvider.GetCommoditySupplementaryUnits(request.CommodityCode);

            if (result != null)
            {
                Logger.Debug(x => x.Message("Got a domain object back containing supplementary information for the commodity code"));
                var commoditySupplementaryUnitsDto = CommoditySupplementaryUnitsDtoMapper.ToDto(result);
                outbound.CommoditySupplementaryUnits = commoditySupplementaryUnitsDto;
            }
            else
            {
                Logger.Warn(x => x.Message("Did not get a domain object back containing supplementary information for the commodity code - something has gone wrong."));
            }

            return outbound;
        }

        /// <summary>
        /// Files are cached per tariff version. A file is downloaded only when the repository lacks
        /// it, then stored, and is always returned from the repository.
        /// </summary>
        public Stream GetFile(GetFileRequest request)
        {
            // Any version the caller sent is overwritten with the AssemblyVersion of the tariff
            // the provider currently holds.
            request.Version = m_CustomsTariffDataProvider.GetTariffInformation().AssemblyVersion;

            if (!m_TariffDocumentRepository.FileExists(request.Version, request.FileName))
            {
                // Any failure while downloading or storing is logged, and the method returns null
                // instead of a stream. The caller must allow for a null result.
                try
                {
                    ITariffDownloadService customsTariffDownloadClient = GetCustomsTariffDownloadClient();
                    var file = customsTariffDownloadClient.GetFile(request);
                    m_TariffDocumentRepository.Add(request.Version, request.FileName, file);
                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("Unable to connect to CYRETIX server to get the file [{0}]", request.FileName).Exception(ex));
                    return null;
                }
            }

            return m_TariffDocumentRepository.GetFile(request.Version, request.FileName);
        }

        private CustomsTariffDownloadClient GetCustomsTariffDownloadClient()
        {
            // The download client is given a credential whose OrganisationId comes from
            // OrganisationIdentifierReader. It is built anew for each call, together with the
            // fixed endpoint name passed below.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            var organisationIdentifierReader = new OrganisationIdentifierReader();
            credential.OrganisationId = organisationIdentifierReader.OrganisationIdentifier;
            const string tariffDownloadEndpointName = "tariffDownloadEndpointName";
            return new CustomsTariffDownloadClient(tariffDownloadEndpointName, credential);
        }

        /// <summary>
        /// File names are taken from m_TariffVersion when it holds a non-empty comma-joined list
        /// for the current version. Otherwise GetListOfFiles asks the remote server and fills
        /// fileNames.
        /// </summary>
        public GetFilesResponse GetFiles(GetFilesRequest request)
        {
            request.Version = m_CustomsTariffDataProvider.GetTariffInformation().AssemblyVersion;
            var fileNames = new List<string>();
            if (m_TariffVersion.ContainsKey(request.Version))
            {
                string fileNameList;
                // For example, a stored "a.pdf,b.pdf" gives two names. Empty pieces such as those
                // from ",," are dropped by RemoveEmptyEntries.
                if (m_TariffVersion.TryGetValue(request.Version, out fileNameList)
                    && !string.IsNullOrEmpty(fileNameList))
                {
                    fileNames.AddRange(fileNameList.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    GetListOfFiles(request, fileNames, request.Version);
                }
            }
            else
            {
                GetListOfFiles(request, fileNames, request.Version);
            }
            return new GetFilesResponse { FileNames = fileNames };
        }

        /// <summary>
        /// Fills fileNames from the download client's GetFiles reply. It then records the list,
        /// joined with commas, under the version, but only if no entry for that version exists yet.
        /// </summary>
        private void GetListOfFiles(GetFilesRequest request, List<string> fileNames, string version)
        {
            try
            {
                // The same request is forwarded, so the server receives the version set by
                // GetFiles.
                var customsTariffDownloadClient = (ITariffDownloadService)GetCustomsTariffDownloadClient();
                var file = customsTariffDownloadClient.GetFiles(request);
                fileNames.AddRange(file.FileNames);
                Logger.Debug(x => x.Message("Adding entry to Dictionary for FileNames: {0}", fileNames));

                if (!m_TariffVersion.ContainsKey(version))
                {
                    m_TariffVersion.Add(version, string.Join(",", fileNames)); 
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to get a list of files from the server").Exception(ex));
                // Records null for the version when the server could not be reached. GetFiles
                // treats a null or empty entry as "fetch again".
                m_TariffVersion.Add(version, null);
            }
        }

        /// <summary>
        /// Maps a tariff version to its file names joined with commas, for the life of this service
        /// instance.
        /// </summary>
        private readonly IDictionary<string, string> m_TariffVersion = new Dictionary<string, string>(); 

        /// <summary>
        /// Each volume file name result is mapped and appended in provider order, and the count is
        /// logged.
        /// </summary>
        public GetVolumeFilenamesResponse GetVolumeFilenames(GetVolumeFilenamesRequest request)
        {

            Logger.Debug(x => x.Message("Received request to fetch volume file names"));
            var response = new GetVolumeFilenamesResponse();

            var result = DataProvider.GetVolumeFilenames();
            if (result != null
                && result.Any())
            {
                result
                    .ToList()
                    .ForEach(result1 => response.VolumeFilenamesListResults.Add(VolumeListResultDtoMapper.ToDto(result1)));
            }

            Logger.Debug(x => x.Message("Returning [{0}] results", response.VolumeFilenamesListResults.Count));
            return response;
        }

        /// <summary>
        /// Reuses the commodity detail response type for footnotes of a chapter at the given
        /// display order. Unlike GetCommodityDetail, it does not derive related countries from
        /// Participant.
        /// </summary>
        public GetCommodityDetailResponse GetFootNotes(GetFootNotesRequest request)
        {
            Logger.Debug(x => x.Message("Invoking service to GetFootNotes for chapter [{0}] and display level [{1}]", request.Chapter, request.DisplayOrder));
            var response = new GetCommodityDetailResponse();

            var result = DataProvider.GetFootNotes(request.Chapter, request.DisplayOrder);

            if (result != null)
            {
                response.CommodityDetail = CommodityDetailV4DtoMapper.ToDto(result);
            }

            Logger.Debug(x => x.Message("Returning commodity details for chapter [{0}] and display level [{1}]", request.Chapter, request.DisplayOrder));
            return response;
        }

        /// <summary>
        /// Any exception from the provider is logged at trace level only and reported as "not
        /// valid". The caller cannot tell an error from an invalid code.
        /// </summary>
        public IsValidCommodityCodeResponse IsCommodityCodeValid(IsValidCommodityCodeRequest request)
        {
            Logger.Debug(x => x.Message("Invoking service to check if given commodity code [{0}] is valid", request.CommodityCode));

            var response = new IsValidCommodityCodeResponse();
            var isCommodityCodeValid = false;

            try
            {
                isCommodityCodeValid = DataProvider.IsCommodityCodeValid(request.CommodityCode);
            }
            catch (Exception e)
            {
                Logger.Trace(x => x.Message("An exception occured when trying to determine if the commodity code [{0}] is valid...", request.CommodityCode)
                    .Exception(e));
            }
            
            response.IsValidCommodityCode = isCommodityCodeValid;


            Logger.Debug(x => x.Message("Returning commodity code [{0}] validity is [{1}]", request.CommodityCode, response.IsValidCommodityCode));
            return response;
        }

        /// <summary>
        /// Finds one commodity whose code starts with the given partial code. Any exception,
        /// including a code too short or non-numeric to yield a chapter, results in an empty
        /// response.
        /// </summary>
        public GetMatchingPartialCommodityCodeWithApplicableDutyResponse GetMatchingPartialCommodityCodeWithApplicableDuty(GetMatchingPartialCommodityCodeWithApplicableDutyRequest request)
        {
            Logger.Debug(x => x.Message("Getting list of Chapters for commodity code [{0}] is valid", request.CommodityCode));
            try
            {
                // The chapter is the first two characters read as a number; for example "0901"
                // gives chapter 9. Only that chapter's browser rows are searched.
                var chapterNumber = int.Parse(request.CommodityCode.Substring(0, 2));
                // Only rows with a code that begins with the partial code are kept, sorted by
                // code. Every "first row" choice below therefore means the lowest matching code.
                var filteredRows = m_CustomsTariffDataProvider.GetTariffBrowserRowByChapterNumber(chapterNumber)
                    .Where(x => !string.IsNullOrEmpty(x.CommodityCode) &&
                                x.CommodityCode.StartsWith(request.CommodityCode))
                    .OrderBy(x => x.CommodityCode)
                    .ToList();

                // This branch picks by highest standard duty, which loads full commodity details
                // for every matching row.
                if (request.GetCommodityWithHighestStandardDuty)
                {
                    var commodityWithHighestDutyRate = GetCommodityDetailWithHighestDutyRateWhereCommodityContainsVat(filteredRows);

                    // The fallback runs when no commodity was found, or when every standard duty
                    // measure of the chosen one reads FREE once '%' is removed. It also runs when
                    // the chosen commodity has no standard duty measures at all, since All is true
                    // on an empty set.
                    if (commodityWithHighestDutyRate?.Measures == null || commodityWithHighestDutyRate.Measures
                                    .Where(x =>
                                        "STANDARD DUTY".Equals(
                                            x.Description?.ToUpper().Trim())).All(x => "FREE".Equals(x.Duty.ToUpper().Trim().Replace("%", string.Empty))))
                    {
                        Logger.Debug(x => x.Message("Because the commodity code has no duty measures which are not Duty Free, we will attempt to find a commodity which has Standard VAT"));
                        // If no row has a standard VAT measure, the highest-duty commodity found
                        // above is returned instead, even if it is duty free.
                        var commodityWhichHasStandardVat = GetCommodityWhichHasStandardVat(filteredRows);

                        if (commodityWhichHasStandardVat != null)
                        {
                            return new GetMatchingPartialCommodityCodeWithApplicableDutyResponse
                            {
                                CommodityDetail = CommodityDetailV4DtoMapper.ToDto(commodityWhichHasStandardVat)
                            };
                        }
                    }

                    return new GetMatchingPartialCommodityCodeWithApplicableDutyResponse
                    {
                        CommodityDetail = commodityWithHighestDutyRate != null ? CommodityDetailV4DtoMapper.ToDto(commodityWithHighestDutyRate) : null
                    };
                }

                // Otherwise the row choice relies only on the browser rows' FullRate. A single
                // detail lookup is then made for the chosen code.
                var commodityCodeMatched = GetCommodityCodeFilteredByFullDutyRate(filteredRows);

                // An empty list of filtered rows gives no code, so the response has no
                // CommodityDetail.
                if (string.IsNullOrEmpty(commodityCodeMatched))
                {
                    return new GetMatchingPartialCommodityCodeWithApplicableDutyResponse();    
                }

                var commodityDetailResultsForChapter = m_CustomsTariffDataProvider.GetCommodityDetailsByCommodityCode(commodityCodeMatched);

                return new GetMatchingPartialCommodityCodeWithApplicableDutyResponse
                {
                    CommodityDetail = CommodityDetailV4DtoMapper.ToDto(commodityDetailResultsForChapter)
                };
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("An exception occured when trying get partial match of the commodity code [{0}]...", request.CommodityCode)
                    .Exception(ex));

                return new GetMatchingPartialCommodityCodeWithApplicableDutyResponse();
            }
        }

        /// <remarks>So this is another interesting one. Some commodities have no duty, which we don't really want to display on the BST. So in that case
        /// we will try to find one with a consolidated standard VAT, if one exists. 
        /// </remarks>
        private ICommodityDetail GetCommodityWhichHasStandardVat(IList<ITariffBrowserRow> filteredRows)
        {
            // Rows are checked in the given order, with one provider call per row. The first
            // commodity with a "VAT - STANDARD RATE" measure wins, and null means none had one.
            foreach (var tariffBrowserRow in filteredRows)
            {
                Logger.Debug(x => x.Message("Invoking data provider to get commodity detail for commodity code: [{0}]", tariffBrowserRow.CommodityCode));
                var commodityDetailResultsForChapter = DataProvider.GetCommodityDetailsByCommodityCode(tariffBrowserRow.CommodityCode);

                // Commodities with no measures are skipped rather than ending the search.
                if (commodityDetailResultsForChapter?.Measures == null
                    || !commodityDetailResultsForChapter.Measures.Any())
                {
                    Logger.Debug(x => x.Message("Commodity detail for commodity code: [{0}] has no measures. Moving on.", tariffBrowserRow.CommodityCode));
                }
                else if (commodityDetailResultsForChapter.Measures.Any(x => "VAT - STANDARD RATE".Equals(x.Description.ToUpper().Trim())))
                {
                    Logger.Debug(x => x.Message("Commodity detail for commodity code: [{0}] has a standard VAT. This will be the commodity used.", tariffBrowserRow.CommodityCode));
                    return commodityDetailResultsForChapter;
                }
            }

            return null;
        }


        /// <summary>
        /// Picks the commodity with the highest numeric standard duty. All details are loaded
        /// first, and rows whose detail comes back null are left out.
        /// </summary>
        private ICommodityDetail GetCommodityDetailWithHighestDutyRateWhereCommodityContainsVat(IList<ITariffBrowserRow> filteredRows)
        {
            IList<ICommodityDetail> commodityDetails = new List<ICommodityDetail>();
            foreach (var tariffBrowserRow in filteredRows)
            {
                Logger.Debug(x => x.Message("Invoking data provider to get commodity detail for CommodityCode: [{0}]", tariffBrowserRow.CommodityCode));
                var commodityDetail = DataProvider.GetCommodityDetailsByCommodityCode(tariffBrowserRow.CommodityCode);

                if (commodityDetail != null)
                {
                    commodityDetails.Add(commodityDetail);
                }
            }

            // The running highest rate starts at 0, so only a positive parsed rate can displace
            // the first candidate.
            ICommodityDetail commodityDetailWithHighestDutyRate = null;
            decimal highestDutyRate = 0.00m;

            Logger.Debug(x => x.Message("About to attempt to find commodity detail with the highest standard duty rate"));
            foreach (var commodityDetail in commodityDetails)
            {
                Logger.Debug(x => x.Message("Checking standary duty rates for commodity code: [{0}]", commodityDetail.CommodityCode));
                // Matches measure descriptions case-insensitively after trimming; a measure with a
                // null description never matches.
                var filteredDuty = commodityDetail.Measures.Where(measure => "STANDARD DUTY".Equals(measure.Description?.ToUpper().Trim())).ToList();

                if (!filteredDuty.Any())
                {
                    Logger.Debug(x => x.Message("Commodity code: [{0}] has no standard duty measures", commodityDetail.CommodityCode));
                    continue;
                }

                // The first commodity that has any standard duty measure becomes the default
                // result. This holds even if all its duties are FREE, so the result is null only
                // when no commodity has standard duty.
                if (commodityDetailWithHighestDutyRate == null)
                {
                    commodityDetailWithHighestDutyRate = commodityDetail;
                }
                
                // Reduces the standard duty measures to the one with the largest parseable rate,
                // with unparseable rates dropped. For example, "2%", "FREE" and "4.5%" go: 2
                // against FREE keeps "2%", then 2 against 4.5 keeps "4.5%". If both sides are
                // equal, the later one is kept.
                var duty = filteredDuty.Aggregate((x, y) =>
                {
                    decimal dutyX;
                    if (!decimal.TryParse(x.Duty?.Trim().Replace("%", string.Empty), out dutyX))
                    {
                        return y;
                    }

                    decimal dutyY;
                    if (!decimal.TryParse(y.Duty?.Trim().Replace("%", string.Empty), out dutyY))
                    {
                        return x;
                    }

                    return (dutyX > dutyY) ? x : y;
                })?.Duty;

                // TryParse leaves highestDuty at 0 when the duty cannot be parsed, such as "FREE".
                // That zero can then equal the running rate.
                decimal highestDuty;
                // Only a strictly higher rate replaces the current choice; equal rates go to the
                // tie rule below.
                if (decimal.TryParse(duty?.Trim().Replace("%", string.Empty), out highestDuty)
                    && highestDuty > highestDutyRate)
                {
                    highestDutyRate = highestDuty;
                    commodityDetailWithHighestDutyRate = commodityDetail;

                    Logger.Debug(x => x.Message("Commodity code: [{0}] currently has the highest standard duty rate of [{1}]", commodityDetail.CommodityCode, highestDutyRate));
                }
                else if (highestDuty == highestDutyRate)
                {
                    // On a tie with the current highest rate, a commodity that also has a "VAT -
                    // STANDARD RATE" measure replaces the earlier choice. Later rows therefore win
                    // ties when they have standard VAT.
                    if (commodityDetail.Measures.Any(x => "VAT - STANDARD RATE".Equals(x.Description.ToUpper().Trim())))
                    {
                        commodityDetailWithHighestDutyRate = commodityDetail;
                        Logger.Debug(x => x.Message("Commodity code: [{0}] currently has the highest standard duty rate of [{1}] and also has standard VAT", commodityDetail.CommodityCode, highestDutyRate));
                    }
                }
            }

            Logger.Debug(x => x.Message("Established that commodity code: [{0}] currently has the highest standard duty rate of [{1}]", commodityDetailWithHighestDutyRate.CommodityCode, highestDutyRate));
            return commodityDetailWithHighestDutyRate;
        }

        /// <summary>
        /// Returns the code of the first row, in code order, that has a non-empty FullRate. If
        /// there is none it returns the first row's code, and null when there are no rows.
        /// </summary>
        private string GetCommodityCodeFilteredByFullDutyRate(IList<ITariffBrowserRow> filteredRows)
        {
            if (!filteredRows.All(x => string.IsNullOrEmpty(x.FullRate)))
            {
                return filteredRows.First(x => !string.IsNullOrEmpty(x.FullRate)).CommodityCode;
            }

            return filteredRows.FirstOrDefault()?.CommodityCode;
        }
    }
}
