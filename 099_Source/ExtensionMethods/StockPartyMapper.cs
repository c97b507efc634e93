/*
 * Fills a stock header's Owner and Depositor parties from the consignee account of the job behind
 * an import declaration. The OLI and non-OLI entry points pass only a declaration id to a shared
 * path that asks the job service for the linked job. The CDS entry point uses the job header it is
 * given instead. Each path then fetches the consignee account from the CRM service, converts the
 * returned DTO to a domain account, and maps that same account onto both parties through the
 * lookup service.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal class StockPartyMapper
    {
        /// <summary>
        /// The domain entities provider is shared by the job lookup and by the account DTO to
        /// domain conversion.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICrmServiceClient m_CrmServiceClient;

        public StockPartyMapper(IDomainEntitiesProvider domainEntitiesProvider, IJobServiceClient jobServiceClient, ISequoiaEntityLookupService lookupService, ICrmServiceClient crmServiceClient)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobServiceClient = jobServiceClient;
            m_LookupService = lookupService;
            m_CrmServiceClient = crmServiceClient;
        }

        /// <summary>
        /// One logger is shared by all instances; its category is this class, found by reflection
        /// when the static field is first initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps OLI Declaration to StockParty
        /// </summary>
        /// <param name="stockHeaderToUpdate"></param>
        /// <param name="offlineImportDeclaration"></param>
        internal void MapOliDeclarationtoStockParty(IStockHeaderData stockHeaderToUpdate,
            IOfflineImportDeclaration offlineImportDeclaration)
        {
            // Only the declaration's Id is used, so an OLI declaration follows exactly the same
            // path as a non-OLI declaration id.
            Logger.Debug(x => x.Message("Mapping stock party information from an OLI declaration"));
            MapDeclarationtoStockParty(stockHeaderToUpdate, offlineImportDeclaration.Id);
        }

        /// <summary>
        /// Maps CDS OLI Declaration to StockParty
        /// </summary>
        /// <param name="stockHeaderToUpdate"></param>
        /// <param name="cdsOfflineImportDeclaration"></param>
        /// <param name="jobHeader"></param>
        internal void MapCdsOliDeclarationtoStockParty(IStockHeaderData stockHeaderToUpdate, ICdsOfflineImportDeclaration cdsOfflineImportDeclaration, IJobHeader jobHeader)
        {
            // The job comes from the jobHeader argument rather than from a declaration lookup, so
            // no job service call is made on this path.
            Logger.Debug(x => x.Message("Mapping stock party information from an CDS OLI declaration"));
            MapCdsOfflineDeclarationtoStockParty(stockHeaderToUpdate, jobHeader);
        }

        /// <summary>
        /// Maps Non OLI Declaration to StockParty
        /// </summary>
        /// <param name="stockHeaderToUpdate"></param>
        /// <param name="declarationId"></param>
        internal void MapNonOliDeclarationtoStockParty(IStockHeaderData stockHeaderToUpdate, Guid declarationId)
        {
            Logger.Debug(x => x.Message("Mapping stock party information from a Non OLI declaration"));
            MapDeclarationtoStockParty(stockHeaderToUpdate, declarationId);
        }

        private void MapCdsOfflineDeclarationtoStockParty(IStockHeaderData stockHeaderToUpdate, IJobHeader jobHeader)
        {
            #region Populate Owner and Depositor

            // Both parties are created before any check that can return early, so after the call
            // Owner and Depositor are never null, though they may stay unpopulated.
            if (stockHeaderToUpdate.Owner == null)
                stockHeaderToUpdate.Owner = new StockPartyData();
            if (stockHeaderToUpdate.Depositor == null)
                stockHeaderToUpdate.Depositor = new StockPartyData();

            // RP6-1506: Default the account details from the consignee of the job to populate the stock party records.
            if (!jobHeader.ConsigneeAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("A job with consignee was not found, cannot auto-populate stock party details."));
                // Unlike the declaration path, which only logs a warning and returns, a missing
                // consignee here aborts the caller with a typed WCF fault.
                throw new FaultException<Service.Contracts.CdsService.DataContracts.IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault>(new Service.Contracts.CdsService.DataContracts.IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault(), "The job must have a Consignee set in order to create a stock record.");
            }
            Logger.Debug(x => x.Message("A job was found which has a consignee ID of [{0}]", jobHeader.ConsigneeAccountId.Value));
            var account = GetAccountFromCrmService(jobHeader.ConsigneeAccountId.Value);
            // A failed account lookup is logged and the method returns, leaving the parties as
            // they were, possibly empty.
            if (account == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve the consignee account"));
                return;
            }
            Logger.Debug(x => x.Message("Got the consignee account details; using these to populate the stock party record."));
            // Owner and Depositor receive the same consignee account; each MapFromAccount call
            // resolves lookup values through the lookup service.
            stockHeaderToUpdate.Owner.MapFromAccount(account, m_LookupService);
            stockHeaderToUpdate.Depositor.MapFromAccount(account, m_LookupService);
            // END - RP6-1506
            #endregion
        }

        private void MapDeclarationtoStockParty(IStockHeaderData stockHeaderToUpdate, Guid declarationId)
        {
            #region Populate Owner and Depositor

            if (stockHeaderToUpdate.Owner == null)
                stockHeaderToUpdate.Owner = new StockPartyData();
            if (stockHeaderToUpdate.Depositor == null)
                stockHeaderToUpdate.Depositor = new StockPartyData();

            // RP6-1506: Default the account details from the consignee of the job to populate the stock party records.
            Logger.Debug(x => x.Message("Getting job (Using consignee account details from job to populate stock party records"));
            // The job is found from the declaration id; the result can be null when no job is
            // linked.
            var job = m_JobServiceClient.GetJobLinkedWithDeclaration(declarationId, m_DomainEntitiesProvider);
            // Either a missing job or a job without a consignee ends the mapping quietly at
            // warning level, with no fault raised.
            if (job == null || !job.ConsigneeAccountId.HasValue)
            {
                Logger.Warn(x => x.Message("A job with consignee was not found, cannot auto-populate stock party details."));
                return;
            }
            Logger.Debug(x => x.Message("A job was found which has a consignee ID of [{0}]", job.ConsigneeAccountId.Value));

            var account = GetAccountFromCrmService(job.ConsigneeAccountId.Value);
            if (account == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve the consignee account"));
                return;
            }
            Logger.Debug(x => x.Message("Got the consignee account details; using these to populate the stock party record."));
            stockHeaderToUpdate.Owner.MapFromAccount(account, m_LookupService);
            stockHeaderToUpdate.Depositor.MapFromAccount(account, m_LookupService);
            // END - RP6-1506
            #endregion
        }

        /// <summary>
        /// Get an account from the CRM service.
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        private IAccount GetAccountFromCrmService(Guid accountId)
        {
            Logger.Debug(x => x.Message("Invoking CRM service to get the account..."));
            // The request carries only the account id, for example the job's ConsigneeAccountId.
            var getAccountResponse = m_CrmServiceClient.GetAccount(new GetAccountRequest
            {
                Id = accountId
            });
            // Both a null response and a response without an Account give null, which the callers
            // treat as "cannot populate".
            if (getAccountResponse == null || getAccountResponse.Account == null)
            {
                Logger.Debug(x => x.Message("CRM service did not return expected data"));
                return null;
            }
            // The CRM DTO is converted to the domain IAccount that MapFromAccount expects.
            return AccountDtoMapper.ToDomain(getAccountResponse.Account, m_DomainEntitiesProvider);
        }
    }
}
