/*
 * Wraps the customs tariff data source that the dynamic assembly provider supplies, and turns its
 * DTOs into domain entities made by the domain entities provider. Most methods first check the
 * data source for null, log at Info and return null, or false for the validity check. Errors are
 * handled per method: a chapter lookup turns one InvalidOperationException into
 * ChapterDoesNotExistException, keyword search turns search exceptions into WCF faults, and
 * supplementary units and volume filenames log and swallow any exception. The commodity detail and
 * footnote calls pass the data source result through unmapped.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsTariff
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using CYRETIX.Common.Licensing;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;

    public class CustomsTariffDataProvider : ICustomsTariffDataProvider
    {
        /// <summary>
        /// The initializer runs inside this class's constructor, so the logger is named after
        /// CustomsTariffDataProvider even when a derived class is constructed.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ITariffDynamicAssemblyProvider m_TariffDynamicAssemblyProvider;

        private readonly LicenseReader m_LicenseReader;

        /// <summary>
        /// Nothing is cached here. Each read of this property asks the assembly provider again, so
        /// a null check and the call that follows it are two separate requests.
        /// </summary>
        protected ICustomsTariffDataSourceV4 CustomsTariffDataSource => this.m_TariffDynamicAssemblyProvider.GetCustomsTariffDataSource();

        public CustomsTariffDataProvider(IDomainEntitiesProvider domainEntitiesProvider, ITariffDynamicAssemblyProvider tariffDynamicAssemblyProvider, LicenseReader licenseReader)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_TariffDynamicAssemblyProvider = tariffDynamicAssemblyProvider;
            this.m_LicenseReader = licenseReader;
        }

        public ITariffInformation GetTariffInformation()
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch tariff information"));
            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }
            TariffInformationDto tariffInformationDto = this.CustomsTariffDataSource.GetTariffInformation();

            // Both values are set on the DTO before mapping so that they reach the domain object.
            // The data source does not supply them.
            tariffInformationDto.AssemblyVersion = this.m_TariffDynamicAssemblyProvider.AssemblyVersion;
            // True when any licensed module name matches this text, compared case-insensitively
            // under the invariant culture. An empty module list gives false.
            tariffInformationDto.Volumes1And3Licensed = this.m_LicenseReader.SequoiaLicense.ModuleNames.Any(x => x.Equals("Tariff Vol 1 & 3", StringComparison.InvariantCultureIgnoreCase));

            this.m_Logger.Debug(x => x.Message("Returning tariff information"));
            return tariffInformationDto.ToDomain(this.m_DomainEntitiesProvider);
        }

        public IList<IChapterHeading> GetChapterHeadings()
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch chapter headings"));

            // The list is created before the null check but is only used when the data source
            // exists.
            IList<IChapterHeading> chapterHeadings = new List<IChapterHeading>();
            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }
            IList<ChapterHeadingDto> chapterHeadingDtoList = this.CustomsTariffDataSource.GetChapterHeadings().ToList();
            // No headings gives null, not an empty list, so callers see the same result as for a
            // missing data source.
            if (!chapterHeadingDtoList.Any()) return null;

            // Each DTO is mapped in source order and added to the list created above.
            chapterHeadingDtoList.ToList().ForEach(chapterHeading => chapterHeadings.Add(chapterHeading.ToDomain(this.m_DomainEntitiesProvider)));

            return chapterHeadings;
        }

        public ICommodityDetail GetCommodityDetailsByCommodityCode(string commodityCode)
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch commodity details"));

            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }
            // The V4 call already returns the domain interface, so no DTO mapping is needed.
            return this.CustomsTariffDataSource.GetCommodityDetailV4(commodityCode);
        }

        public IList<ITariffBrowserRow> GetTariffBrowserRowByChapterNumber(int chapterNumber)
        {
            this.m_Logger.Debug(x => x.Message(@"Process request to get tariff browser rows for Chapter {0}", chapterNumber));

            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }

            List<TariffBrowserRowDto> tariffBrowserRowDtos;
            try
            {
                // ToList runs the query inside the try, so exceptions thrown during enumeration
                // are also caught below.
                tariffBrowserRowDtos = this.CustomsTariffDataSource.GetTariffRowsByChapter(chapterNumber).ToList();
                // An existing chapter with no rows returns null. Only the exception path below
                // signals a missing chapter.
                if (!tariffBrowserRowDtos.Any()) return null;
            }
            catch (InvalidOperationException ex)
            {
                // The message is matched with current-culture case-insensitive comparison. For
                // example, "INVALID CHAPTER NUMBER" for chapter 99 becomes
                // ChapterDoesNotExistException with "Data for Chapter 99 does not exist".
                if (ex.Message.Equals("Invalid chapter number", StringComparison.CurrentCultureIgnoreCase))
                {
                    this.m_Logger.Debug(x => x.Message("Chapter {0} does not appear to exist", chapterNumber).Exception(ex));
                    throw new ChapterDoesNotExistException($"Data for Chapter {chapterNumber} does not exist");
                }
                // Any other InvalidOperationException is rethrown unchanged, keeping its original
                // stack trace.
                throw;
            }

            IList<ITariffBrowserRow> tariffBrowserRows = new List<ITariffBrowserRow>();
            tariffBrowserRowDtos.ToList().ForEach(tariffRow => tariffBrowserRows.Add(tariffRow.ToDomain(this.m_DomainEntitiesProvider)));

            return tariffBrowserRows;
        }

        public IList<IKeywordSearchResult> GetHeadingsByKeyword(string searchTerm)
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch headings by keyword [{0}]", searchTerm));

            IList<IKeywordSearchResult> keywordSearchResults = new List<IKeywordSearchResult>();
            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }
            try
            {
                // Calling ToList inside the try means search exceptions raised during enumeration
                // are turned into faults as well. Each result is copied field by field into a new
                // domain entity.
                foreach (KeywordSearchResultDto resultItem in this.CustomsTariffDataSource.GetHeadingsByKeyword(searchTerm).ToList())
                {
                    IKeywordSearchResult keywordSearchResultDomain = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IKeywordSearchResult>();
                    keywordSearchResultDomain.ChapterNumber = resultItem.ChapterNumber;
                    keywordSearchResultDomain.ChapterSubHeadingNumber = resultItem.ChapterSubHeadingNumber;
                    keywordSearchResultDomain.Description = resultItem.Description;

                    keywordSearchResults.Add(keywordSearchResultDomain);
                }
            }
            catch (SearchTermTooShortException searchTermTooShortException)
            {
                // The exception's message is carried into the typed fault so that a WCF client can
                // read it. Exceptions of other types leave this method unchanged.
                throw new FaultException<SearchTermTooShortFault>(new SearchTermTooShortFault { Message = searchTermTooShortException.Message });
            }
            catch (SearchTermNotAllowedException searchTermNotAllowedException)
            {
                throw new FaultException<SearchTermNotAllowedFault>(new SearchTermNotAllowedFault { Message = searchTermNotAllowedException.Message });
            }

            return keywordSearchResults;
        }

        public ICommoditySupplementaryUnits GetCommoditySupplementaryUnits(string commodityCode)
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to supplementary units by commoidty code [{0}]", commodityCode));

            // A null or empty code never reaches the data source and returns null.
            if (!string.IsNullOrEmpty(commodityCode))
            {
                try
                {
                    // Unlike the other lookups, there is no data source null check here. Any
                    // exception from this block, including one from a missing source, is logged
                    // and ends in null.
                    CommoditySupplementaryUnitsDto commoditySupplementaryUnitsDto = CustomsTariffDataSource.GetCommoditySupplementaryUnits(commodityCode);
                    if (commoditySupplementaryUnitsDto != null)
                    {
                        return commoditySupplementaryUnitsDto.ToDomain(this.m_DomainEntitiesProvider);
                    }
                }
                catch (Exception ex)
                {
                    this.m_Logger.Error(x => x.Message("An exception occured when getting supplementary units from the data provider").Exception(ex));
                }
            }
            // Null covers an empty code, no units found, and a failure alike, so callers cannot
            // tell these cases apart.
            return null;
        }

        public IList<IVolumeListEntry> GetVolumeFilenames()
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch volume file names"));

            // The list is returned even on failure, so this method never returns null. Entries
            // added before an exception stay in the result.
            var volumeListEntries = new List<IVolumeListEntry>();

            try
            {
                // With no data source null check, a missing source surfaces as an exception that
                // is logged below, and an empty list comes back.
                foreach (VolumeListResultDto volumeListResult in this.CustomsTariffDataSource.GetVolumeFilenames().ToList())
                {
                    IVolumeListEntry volumeListEntry = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IVolumeListEntry>();
                    volumeListEntry.FileName = volumeListResult.FileName;
                    volumeListEntry.Description = volumeListResult.Description;
                    volumeListEntry.SortOrder = volumeListResult.SortOrder;
                    volumeListEntry.Category = volumeListResult.Category;

                    volumeListEntries.Add(volumeListEntry);
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(x => x.Message("An exception occured when getting volume filenames from the data provider").Exception(ex));
            }

            return volumeListEntries;
        }

        public ICommodityDetail GetFootNotes(int chapterNumber, int displayOrder)
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to fetch commodity details"));
            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                return null;
            }
            // The result passes through unmapped, as in the commodity detail lookup, which shares
            // the same debug message.
            return this.CustomsTariffDataSource.GetFootNotesV4(chapterNumber, displayOrder);
        }

        public bool IsCommodityCodeValid(string commodityCode)
        {
            this.m_Logger.Debug(x => x.Message("Data provider request to check if given commodity code is valid"));
            if (this.CustomsTariffDataSource == null)
            {
                this.m_Logger.Info(x => x.Message("Customs tariff datasource is empty"));
                // A missing data source reports every code as invalid, the same result as a code
                // the data source rejects.
                return false;
            }
            return this.CustomsTariffDataSource.IsCommodityCodeValid(commodityCode);
        }
    }
}
