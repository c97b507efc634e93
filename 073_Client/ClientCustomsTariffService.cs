/*
 * Wraps a remote tariff service client behind domain-level calls: each public method logs the
 * request, builds a request object, calls the injected client and turns the response's data
 * objects into domain entities using the static DTO mappers and the shared domain entities
 * provider. Every method logs failures at error level and rethrows them, with one exception: a
 * missing-chapter fault in the chapter row lookup becomes an empty result. The two file methods
 * hand back the client's stream as it comes, and the file-name list is returned without mapping.
 */
namespace CYRETIX.Sequoia.Tariff.Client
{
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
	using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
	using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.ServiceModel;

	/// <summary>
	/// Implementation of customs tariff service client that uses the Tariff web service.
	/// </summary>
	public class ClientCustomsTariffService : IClientCustomsTariffService
	{
		/// <summary>
		/// One logger shared by all instances, named after the declaring type, which is found by
		/// reflection at type initialisation.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Injected proxy that every public method calls, once per request.
		/// </summary>
		private readonly ICustomsTariffServiceClient m_CustomsTariffServiceClient;
		/// <summary>
		/// Passed into each DTO mapper call so the mappers can build domain entities.
		/// </summary>
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		/// <summary>
		/// Initialises an instance of the <see cref="ClientCustomsTariffService"/> class.
		/// </summary>
		/// <param name="customsTariffServiceClient">Proxy to the tariff client.</param>
		/// <param name="domainEntitiesProvider">Provides domain entities.</param>
		public ClientCustomsTariffService(ICustomsTariffServiceClient customsTariffServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_CustomsTariffServiceClient = customsTariffServiceClient;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		/// <summary>
		/// Returns null when the response carries no tariff information, rather than passing null
		/// into the mapper.
		/// </summary>
		public ITariffInformation GetTariffInformation()
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to tet Tariff Information"));
				var tariffInformationResponse = m_CustomsTariffServiceClient.GetTariffInformation(new GetTariffInformationRequest());
				return tariffInformationResponse.TariffInformation == null ? null : TariffInformationDtoMapper.ToDomain(tariffInformationResponse.TariffInformation, m_DomainEntitiesProvider);
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get Customs Tariff Information").Exception(ex));
				// A bare throw rethrows the original exception with its stack trace, so callers
				// see the service failure itself and not a wrapper.
				throw;
			}
		}

		public IEnumerable<IChapterHeading> GetChapterHeadings()
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get Chapter Headings"));
				var getChapterHeadingsResponse = m_CustomsTariffServiceClient.GetChapterHeadings(new GetChapterHeadingsRequest());
				// ToList runs the mapping now, inside the try block, so a mapper error is logged
				// here; a lazy query would only fail later during enumeration, outside this
				// handler.
				return getChapterHeadingsResponse.ChapterHeadings.Select(chapterHeadingsDto => ChapterHeadingDtoMapper.ToDomain(chapterHeadingsDto, m_DomainEntitiesProvider)).ToList();
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get Customs Tariff chapter headings").Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// A request for a chapter the service reports as non-existent yields an empty list instead
		/// of an exception.
		/// </summary>
		public IEnumerable<ITariffBrowserRow> GetTariffRowsForChapter(int chapterNumber)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get Tariff rows for Chapter [{0}]", chapterNumber));
				var getTariffBrowserRowsResponse = m_CustomsTariffServiceClient.GetTariffRowsByChapter(new GetTariffRowsByChapterRequest { ChapterNumber = chapterNumber });
				return getTariffBrowserRowsResponse.TariffBrowserRows.Select(browserRowDto => TariffBrowserRowDtoMapper.ToDomain(browserRowDto, m_DomainEntitiesProvider)).ToList();
			}
			catch (FaultException<ChapterDoesNotExistFault>)
			{
				Logger.Warn(x => x.Message("Chapter {0} does not exist in the Tariff", chapterNumber));
				return new List<ITariffBrowserRow>();
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get Tariff rows for Chapter [{0}]", chapterNumber).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// As with tariff information, a response with no commodity detail gives null; otherwise
		/// the detail goes through the V4 mapper.
		/// </summary>
		public ICommodityDetail GetCommodityDetails(string commodityCode)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get commodity details for code [{0}]", commodityCode));
				var getCommodityDetailResponse = m_CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });
				return getCommodityDetailResponse.CommodityDetail == null ? null : CommodityDetailV4DtoMapper.ToDomain(getCommodityDetailResponse.CommodityDetail, m_DomainEntitiesProvider);
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get commodity details for code [{0}]", commodityCode).Exception(ex));
				throw;
			}
		}

		public IEnumerable<IKeywordSearchResult> GetHeadingsByKeyword(string searchTerm)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get headings containing keyword [{0}]", searchTerm));
				var getHeadingsByKeywordResponse = m_CustomsTariffServiceClient.GetHeadingsByKeyword(new GetHeadingsByKeywordRequest { SearchTerm = searchTerm });
				// Materialised with ToList for the same reason as the chapter headings, so mapping
				// errors stay inside this try block.
				return getHeadingsByKeywordResponse.KeywordSearchResults.Select(searchResult => KeywordSearchResultDtoMapper.ToDomain(searchResult, m_DomainEntitiesProvider)).ToList();
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get headings matching keyword [{0}]", searchTerm).Exception(ex));
				throw;
			}
		}

		public Stream GetChapterDocument(int chapterNumber)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get pdf for Chapter [{0}]", chapterNumber));

				var getFileRequest = new GetFileRequest();
				// The file name is the chapter number followed by "pdf" with no dot, so chapter 7
				// requests the file named "7pdf".
				var fileNameWithoutExtension = string.Format("{0}pdf", chapterNumber);

				Logger.Debug(x => x.Message("Invoking service GetFile with filename {0}", fileNameWithoutExtension));
				getFileRequest.FileName = fileNameWithoutExtension;

				// Uses the same client GetFile call as the general GetFile method below, and
				// returns its stream to the caller unchanged.
				return m_CustomsTariffServiceClient.GetFile(getFileRequest);
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get pdf document for Chapter [{0}]", chapterNumber).Exception(ex));
				throw;
			}
		}

		public IEnumerable<string> GetFiles()
		{
			try
			{
				Logger.Debug(x => x.Message("Attempting to get files associated to the current version of the tariff."));
				var response = m_CustomsTariffServiceClient.GetFiles(new GetFilesRequest());
				// The names are passed through directly, with no mapping or materialisation,
				// unlike the methods that return domain entities.
				return response.FileNames;
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get list of files associated to tariff").Exception(ex));
				throw;
			}
		}

		public Stream GetFile(string fileName)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get tariff volume file [{0}]", fileName));
				var getFileRequest = new GetFileRequest {FileName = fileName};
				// The caller's file name is sent as it is, with nothing appended, unlike the
				// chapter document lookup above.
				return m_CustomsTariffServiceClient.GetFile(getFileRequest);
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get tariff volume file [{0}]", fileName).Exception(ex));
				throw;
			}
		}

		public IEnumerable<IVolumeListEntry> GetVolumeFileNames()
		{
			try
			{
				Logger.Debug(x => x.Message("Attempting to get voulme file names for the current version of the tariff."));
				var response = m_CustomsTariffServiceClient.GetVolumeFilenames(new GetVolumeFilenamesRequest());
				// Each volume entry is mapped to a domain object, and the list is built before the
				// try block ends.
				return response.VolumeFilenamesListResults.Select(x => VolumeListResultDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get list of files associated to tariff").Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Looks up footnotes by chapter and display order, but returns them as a commodity detail
		/// mapped with the same V4 mapper as GetCommodityDetails, and returns null when the
		/// response has no detail.
		/// </summary>
		public ICommodityDetail GetFootNotes(int chapterNumber, int displayOrder)
		{
			try
			{
				Logger.Debug(x => x.Message("Received request to get footnotes for chapter [{0}] and display order [{1}]", chapterNumber, displayOrder));
				var getCommodityDetailResponse = m_CustomsTariffServiceClient.GetFootNotes(new GetFootNotesRequest { Chapter = chapterNumber, DisplayOrder = displayOrder });
				return getCommodityDetailResponse.CommodityDetail == null ? null : CommodityDetailV4DtoMapper.ToDomain(getCommodityDetailResponse.CommodityDetail, m_DomainEntitiesProvider);
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("Failed to get commodity details for chapter [{0}] and display order [{1}]", chapterNumber, displayOrder).Exception(ex));
				throw;
			}
		}
	}
}
