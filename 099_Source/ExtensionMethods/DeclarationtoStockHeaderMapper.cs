/*
 * Fills the warehousing fields of an existing stock header from one of three declaration shapes
 * (offline import, CDS offline import, or a plain declaration header), then hands the same header
 * to a StockPartyMapper for the party side. The mapper holds its four service dependencies only to
 * pass them on. Each Map method builds a fresh StockPartyMapper from them on every call, so no
 * mapping state carries over between calls. Header fields are always set before the party mapper
 * runs, and the caller's stockHeaderToUpdate object is changed in place rather than returned.
 */
using IJobHeader = CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader;
using IDomainEntitiesProvider = CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using IJobServiceClient = CYRETIX.Sequoia.Server.Client.JobService.IJobServiceClient;
using ICrmServiceClient = CYRETIX.Sequoia.Server.Client.CrmService.ICrmServiceClient;
using ISequoiaEntityLookupService = CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;
using System.Reflection;
using IStockHeaderData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IStockHeaderData;
using IOfflineImportDeclaration = CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IOfflineImportDeclaration;
using ICdsOfflineImportDeclaration = CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsOfflineImportDeclaration;
using IDeclarationHeader = CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationHeader;
namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal class DeclarationtoStockHeaderMapper
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// One logger per class, named after the declaring type found through reflection when the
        /// type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                                                                                               MethodInfo.GetCurrentMethod()
                                                                                                         .DeclaringType);

        /// <summary>
        /// Stores the dependencies as given, without null checks.
        /// </summary>
        public DeclarationtoStockHeaderMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                              IJobServiceClient jobServiceClient, ISequoiaEntityLookupService lookupService, ICrmServiceClient crmServiceClient )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobServiceClient = jobServiceClient;
            m_CrmServiceClient = crmServiceClient;
            m_LookupService = lookupService;
        }

        /// <param name="stockHeaderToUpdate">The stock header to update.</param>
        /// <param name="offlineImportDeclaration">The offline import declaration.</param>
        internal void MapOliDeclarationtoStockHeader(IStockHeaderData stockHeaderToUpdate, IOfflineImportDeclaration offlineImportDeclaration)
        {
            // WarehouseSiteId on the declaration is nullable. Reading Value throws
            // InvalidOperationException when no site was recorded, and this happens before any
            // header field is changed.
            stockHeaderToUpdate.WarehouseSiteId = offlineImportDeclaration.WarehouseSiteId.Value;
            stockHeaderToUpdate.IntoWarehouseDateTime = offlineImportDeclaration.AcceptanceTime;
            // Marks the stock details as still to be completed. The CDS path does the same, but
            // the non-OLI path leaves this flag untouched.
            stockHeaderToUpdate.StockDetailsComplete = false;

            // The party mapper receives the header already carrying the site and date set above.
            StockPartyMapper stockPartyMapper = new StockPartyMapper(m_DomainEntitiesProvider, m_JobServiceClient, m_LookupService, m_CrmServiceClient);
            stockPartyMapper.MapOliDeclarationtoStockParty(stockHeaderToUpdate, offlineImportDeclaration);
        }

        internal void MapCdsOliDeclarationtoStockHeader(IStockHeaderData stockHeaderToUpdate,
                                                        ICdsOfflineImportDeclaration cdsOfflineImportDeclaration,
                                                        IJobHeader jobHeader)
        {
            // Here the site comes from a WarehouseSite reference rather than a nullable id, and
            // the date comes from OfflineAcceptanceDate. The job header is used only by the party
            // mapping.
            stockHeaderToUpdate.WarehouseSiteId = cdsOfflineImportDeclaration.WarehouseSite.Id;
            stockHeaderToUpdate.IntoWarehouseDateTime = cdsOfflineImportDeclaration.OfflineAcceptanceDate;
            stockHeaderToUpdate.StockDetailsComplete = false;

            StockPartyMapper stockPartyMapper = new StockPartyMapper(m_DomainEntitiesProvider, m_JobServiceClient,
                                                                     m_LookupService, m_CrmServiceClient);
            stockPartyMapper.MapCdsOliDeclarationtoStockParty(stockHeaderToUpdate, cdsOfflineImportDeclaration, jobHeader);
        }

        internal void MapNonOliDeclarationtoStockHeader(IStockHeaderData stockHeaderToUpdate,
                                                        IDeclarationHeader declarationHeader)
        {
            // Requires an acceptance response with an acceptance time, because a null time makes
            // Value throw before DutyPaid is set. WarehouseSiteId is not set on this path.
            stockHeaderToUpdate.IntoWarehouseDateTime = declarationHeader.AcceptanceResponse.AcceptanceTime.Value;
            stockHeaderToUpdate.DutyPaid = false;

            StockPartyMapper stockPartyMapper = new StockPartyMapper(m_DomainEntitiesProvider, m_JobServiceClient,
                                                                     m_LookupService, m_CrmServiceClient);
            // Only the declaration id is passed on, not the declaration header object.
            stockPartyMapper.MapNonOliDeclarationtoStockParty(stockHeaderToUpdate, declarationHeader.Id);
        }
    }
}
