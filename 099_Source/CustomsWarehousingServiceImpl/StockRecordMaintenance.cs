/*
 * Keeps a stock record in step with an into-warehouse summary. MaintainStockRecord first runs
 * CheckIsValidRequest, then routes on two flags: whether the summary is Cds and whether it is
 * offline. Online declarations only ever create a record, while offline ones go to
 * PerformMaintainOliRecord or PerformMaintainCdsOliRecord. The constructor stores every dependency
 * and gives the shared credential to the service clients before any call. Validation also stores
 * the warehouse authorisation in m_WarehouseAuthorisation, the only field written after
 * construction, so all calls on one instance share it.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using System;
using System.Linq;
using System.Linq.Expressions;

using IUniqueIdentifier = CYRETIX.Sequoia.Common.Domain.Entities.IUniqueIdentifier;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal partial class StockRecordMaintenance
    {
        private readonly IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly ICredential m_Credential;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IJobServiceClient m_JobService;
        private readonly IWorksheetServiceClient m_WorksheetServiceClient;
        private readonly ICrmServiceClient m_CrmService;
        /// <summary>
        /// Not readonly: each request that passes the earlier checks overwrites it with the
        /// authorisation for that request's premises code.
        /// </summary>
        private IAuthorisation m_WarehouseAuthorisation;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// These are the declaration types accepted for non-Cds summaries, matched ignoring case;
        /// Cds summaries skip this check.
        /// </summary>
        private const string IsdDeclarationType = "ISD";
        private const string IfdDeclarationType = "IFD";
        private const string SfdDeclarationType = "SFD";
        private const string IcrDeclarationType = "ICR";
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;

        /// <summary>
        /// The credential is assigned to seven clients: warehouse configuration, declaration, Cds
        /// declaration, job, worksheet, entity linking and crm. The lookup services, data provider
        /// and publisher do not receive it. A null client among those seven throws
        /// NullReferenceException here.
        /// </summary>
        public StockRecordMaintenance(IWarehouseConfigurationServiceClient warehouseConfigurationServiceClient, IDeclarationServiceClient declarationServiceClient,
            ICdsDeclarationServiceClient cdsDeclarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider, IEntityLinkingServiceClient entityLinkingServiceClient, 
            ICustomsWarehousingDataProvider customsWarehousingDataProvider, ICredential credential, ISequoiaEntityLookupServerService lookupServerService, 
            IJobServiceClient jobService, IWorksheetServiceClient worksheetServiceClient, ICrmServiceClient crmService, ISequoiaEntityLookupService lookupService, IPublisherServiceProxy publisherServiceProxy)
        {
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_WarehouseConfigurationServiceClient = warehouseConfigurationServiceClient;
            m_WarehouseConfigurationServiceClient.Credential = credential;
            m_DeclarationServiceClient = declarationServiceClient;
            m_DeclarationServiceClient.Credential = credential;
            m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
            m_CdsDeclarationServiceClient.Credential = credential;
            m_Credential = credential;
            m_LookupServerService = lookupServerService;
            m_JobService = jobService;
            m_JobService.Credential = credential;
            m_WorksheetServiceClient = worksheetServiceClient;
            m_WorksheetServiceClient.Credential = credential;
            m_EntityLinkingServiceClient = entityLinkingServiceClient;
            m_EntityLinkingServiceClient.Credential = credential;
            m_CrmService = crmService;
            m_LookupService = lookupService;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_CrmService.Credential = credential;
        }

        /// <summary>
        /// Invalid requests return silently, and the reason appears only in the debug log.
        /// </summary>
        internal void MaintainStockRecord(IIntoWarehouseSummary intoWarehouseSummary)
        {
            if(!CheckIsValidRequest(intoWarehouseSummary)) return;
            if(!intoWarehouseSummary.IsCdsDeclaration) MaintainStockRecordForChiefDeclaration(intoWarehouseSummary);
            else MaintainStockRecordForCdsDeclaration(intoWarehouseSummary);
        }

        /// <summary>
        /// An offline summary is wrapped as an offline import declaration identifier and handed,
        /// with any existing header, to PerformMaintainCdsOliRecord. An online summary goes to
        /// CreateStockRecordFromCdsDeclaration, which returns at once if a header already exists.
        /// </summary>
        private void MaintainStockRecordForCdsDeclaration(IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x => x.Message("Getting existing stock header record for Cds Declaration"));
            IEntityIdentifier entityIdentifier;
            IStockHeaderData stockHeaderData;
            if(intoWarehouseSummary.IsOffline)
            {
                Logger.Debug(x => x.Message("CDS Declaration is Offline"));
                entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(intoWarehouseSummary.Id);
                stockHeaderData = FetchStockHeaderLinkedToCdsOfflineDeclaration(intoWarehouseSummary.Id);
                Logger.Debug(x=> x.Message("Invoking PerformMaintainCdsOliRecord"));
                PerformMaintainCdsOliRecord(stockHeaderData, intoWarehouseSummary, entityIdentifier);
            }
            else
            {
                Logger.Debug(x=> x.Message("CDS Declaration"));
                stockHeaderData = FetchStockHeaderLinkedToCdsDeclaration(intoWarehouseSummary.Id);
                Logger.Debug(x=> x.Message("Invoking CreateStockRecordFromCdsDeclaration"));
                CreateStockRecordFromCdsDeclaration(stockHeaderData, intoWarehouseSummary);
            }
        }

        private void MaintainStockRecordForChiefDeclaration(IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x=> x.Message("Getting existing stock header record for Chief declaration"));
            // The existing header is fetched the same way for both branches and may be null.
            var stockHeaderData = m_CustomsWarehousingDataProvider.GetStockHeaderLinkedToDeclaration(intoWarehouseSummary.Id);
            if(intoWarehouseSummary.IsOffline) PerformMaintainOliRecord(stockHeaderData, intoWarehouseSummary);
             else CreateStockRecordFromDeclaration(stockHeaderData, intoWarehouseSummary);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: declaration type (non-Cds only),
        /// non-empty CPC code, an existing CPC lookup, IsIntoWarehouse on that lookup, and finally
        /// an authorisation for WarehousePremisesCode. For example, a non-Cds summary of type "isd"
        /// passes the first check, while "XYZ" returns false before any lookup.
        /// </summary>
        private bool CheckIsValidRequest(IIntoWarehouseSummary intoWarehouseSummary)
        {
            //valid declaration types
            if(!intoWarehouseSummary.IsCdsDeclaration && !(new[] {IsdDeclarationType, IfdDeclarationType, SfdDeclarationType, IcrDeclarationType}).Contains(intoWarehouseSummary.DeclarationType, StringComparer.CurrentCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message(string.Format("Invalid Declaration Type:[{0}]. Declaration type must be either ISD, IFD, SFD or ICR", intoWarehouseSummary.DeclarationType)));
                return false;
            }
            if(string.IsNullOrEmpty(intoWarehouseSummary.CpcCode))
            {
                Logger.Debug(x => x.Message("IntoWarehouseSummary - Cpc Code is empty"));
                return false;
            }
            var cpcCodeLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", intoWarehouseSummary.CpcCode);
            if(cpcCodeLookup == null)
            {
                Logger.Debug(x => x.Message("IntoWarehouseSummary - Cpc Code [{0}] Lookup is null", intoWarehouseSummary.CpcCode));
                return false;
            }
            //only maintain for cpc codes which are [IsIntoWarehouse = ON]
            if(!cpcCodeLookup.IsIntoWarehouse)
            {
                Logger.Debug(x => x.Message("IntoWarehouseSummary - CpcCode [{0}] IsIntoWarehouse is false", intoWarehouseSummary.CpcCode));
                return false;
            }
            // Runs only after the CPC checks pass, so an earlier failure leaves the previous
            // request's authorisation in place.
            m_WarehouseAuthorisation = m_WarehouseConfigurationServiceClient.GetAuthorisation(intoWarehouseSummary.WarehousePremisesCode);
            if (m_WarehouseAuthorisation == null)
            {
                Logger.Debug(x => x.Message("IntoWarehouseSummary - Warehouse Premise does not exist"));
                return false;
            }
            Logger.Debug(x=> x.Message("This is a valid request to maintain a stock record"));
            return true;
        }

        /// <summary>
        /// The offline import declaration needs a WarehouseSiteId that is set and not Guid.Empty;
        /// otherwise nothing happens. With a site present, a null stockHeader leads to creation and
        /// an existing header leads to an update.
        /// </summary>
        private void PerformMaintainOliRecord(IStockHeaderData stockHeader, IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x => x.Message("Getting offline import declaration"));
            var importDeclaration = m_DeclarationServiceClient.GetOfflineImportDeclaration(intoWarehouseSummary.Id, m_DomainEntitiesProvider);
            if (importDeclaration.WarehouseSiteId.HasValue == false ||
                importDeclaration.WarehouseSiteId.Value.Equals(Guid.Empty))
            {
                Logger.Info(x=> x.Message("Declaration Record: [{0}] does not have Warehouse Site. Stock record will not be created.", importDeclaration.Id));
                return;
            }

            if(stockHeader == null)
            {
                Logger.Debug(x=> x.Message("Stock header record not found..."));
                CreateStockHeaderForOfflineImportDeclaration(importDeclaration, intoWarehouseSummary);
            }
            else
            {
                Logger.Debug(x=> x.Message("Stock header record found..."));
                UpdateStockHeaderForOfflineImportDeclaration(importDeclaration, intoWarehouseSummary, stockHeader);
            }
        }
    }
}
