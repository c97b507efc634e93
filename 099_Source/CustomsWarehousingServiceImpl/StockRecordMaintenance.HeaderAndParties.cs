/*
 * Builds and maintains stock header records and their parties from declarations. Party data comes
 * from CRM accounts. The consignee account of the job linked to a declaration is preferred, with a
 * fallback to the declaration's own importer or consignee. Account text fields are cut to the
 * stock party's lengths, and the country is resolved by ISO code. Warehouse authorisation and site
 * Ids are resolved through lookup filters whose values are quote-escaped. Offline import
 * declarations are mapped onto new or existing headers, stored through the data provider and
 * linked to their declaration and job. The Fetch helpers log and rethrow service failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal partial class StockRecordMaintenance
    {
        /// <summary>
        /// Fills Depositor and Owner from the consignee account of the job linked to the CDS
        /// declaration. If any step finds nothing (no linked job, no job, no consignee account, no
        /// active account), the header is returned unchanged. When an account is found, both
        /// properties receive the same party instance.
        /// </summary>
        private IStockHeaderData GetStockHeaderPartyDataFromJobConsigneeAccount(Guid cdsdeclarationId, IStockHeaderData stockHeaderData)
        {
            try
            {
                // The declaration Guid is wrapped as an ICdsDeclaration identifier so the entity
                // linking service can find its job.
                var entityIdentifier = m_EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsdeclarationId));
                if (entityIdentifier == null) return stockHeaderData;

                var job = m_JobService.GetJob(entityIdentifier.Id, m_DomainEntitiesProvider);

                if (job == null || !job.ConsigneeAccountId.HasValue)
                    return stockHeaderData;

                var stockHeaderPartyData = FetchCrmAccount(job.ConsigneeAccountId.Value);

                if (stockHeaderPartyData != null)
                {
                    stockHeaderData.Depositor = stockHeaderPartyData;
                    stockHeaderData.Owner = stockHeaderPartyData;
                }

                return stockHeaderData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when getting job related data while trying to map stock party data from a consignee")
                    .Exception(ex));
                // Logs the failure and then uses throw; to rethrow the original exception with its
                // stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// The site is resolved only after the authorisation is found, because the site lookup also
        /// filters on the authorisation. When either match is missing, the header keeps its
        /// existing value for that field.
        /// </summary>
        private void MapWarehouseAuthorisationAndSite(ICdsDeclaration cdsDeclaration, IStockHeaderData stockHeader)
        {
            var warehouseAuthorisationId = GetWarehouseAuthorisationId(cdsDeclaration.WarehouseIdentity);
            if (warehouseAuthorisationId.HasValue)
            {
                stockHeader.WarehouseAuthorisationId = warehouseAuthorisationId.Value;

                var warehouseSiteId = GetWarehouseSiteId(cdsDeclaration.WarehouseSite, cdsDeclaration.WarehouseIdentity);

                if (warehouseSiteId.HasValue)
                {
                    stockHeader.WarehouseSiteId = warehouseSiteId.Value;
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty authorisation without querying, and null when no lookup
        /// matches.
        /// </summary>
        private Guid? GetWarehouseAuthorisationId(string warehouseAuthorisation)
        {
            if (string.IsNullOrEmpty(warehouseAuthorisation)) return null;

            // The value is quote-escaped before it goes into the filter string, so a value
            // containing an apostrophe stays inside the quoted literal.
            var warehouseAuthorisationLookup = m_LookupService.GetSingleLookup<IWarehouseAuthorisationLookup>(
                    string.Format("WarehouseAuthorisation = '{0}'", EscapeFilterValue(warehouseAuthorisation)));

            return warehouseAuthorisationLookup == null ? (Guid?)null : warehouseAuthorisationLookup.Id;
        }

        private Guid? GetWarehouseSiteId(string siteShortCode, string warehouseAuthorisation)
        {
            if (!string.IsNullOrEmpty(siteShortCode))
            {
                // Filters on both the short code and the authorisation, so a site is returned only
                // when it belongs to the given authorisation.
                var warehouseSiteLookup = m_LookupService.GetSingleLookup<IWarehouseSiteLookup>(
                    string.Format("ShortCode = '{0}' AND WarehouseAuthorisation = '{1}'",
                        EscapeFilterValue(siteShortCode), EscapeFilterValue(warehouseAuthorisation)));

                if (warehouseSiteLookup != null)
                    return warehouseSiteLookup.Id;
            }
            return null;
        }

        /// <summary>
        /// Doubles each single quote for the lookup filter syntax, so St John's becomes St John''s.
        /// A null value passes through as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Uses the declaration importer's associated account. Returns null when there is no
        /// importer, no associated account, or no active CRM account with that Id.
        /// </summary>
        private IStockPartyData GetPartyData(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message("Fetching Job linked to Cds declaration"));

            if (cdsDeclaration.Importer == null || !cdsDeclaration.Importer.AssociatedAccountId.HasValue)
            {
                return null;
            }
            
            Logger.Debug(x => x.Message("Fetching CRM account linked to declaration importer"));
            var crmAccount = FetchCrmAccount(cdsDeclaration.Importer.AssociatedAccountId.Value);

            if (crmAccount != null)
            {
                return crmAccount;
            }

            return null;
        }

        /// <summary>
        /// Builds a stock party from an active CRM account only. Because the filter adds
        /// IsActive=true, an inactive or unknown Id returns null.
        /// </summary>
        private IStockPartyData FetchCrmAccount(Guid accountId)
        {
            var crmAccount = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}' and IsActive=true", accountId));

            if (crmAccount == null)
            {
                return null;
            }

            // City, Name, Street and State are cut to 35 characters and PostCode to 9, while Eori
            // and ShortCode are copied unchanged. For example, a 40-character name keeps its first
            // 35 characters. Null or empty values pass through as they are.
            var stockParty = new StockPartyData
                                 {
                                     AccountId = crmAccount.Id,
                                     City = !string.IsNullOrEmpty(crmAccount.City) && crmAccount.City.Length > 35 ? crmAccount.City.Substring(0, 35) : crmAccount.City,
                                     PostCode = !string.IsNullOrEmpty(crmAccount.PostCode) && crmAccount.PostCode.Length > 9 ? crmAccount.PostCode.Substring(0, 9) : crmAccount.PostCode,
                                     Eori = crmAccount.Eori,
                                     Name = !string.IsNullOrEmpty(crmAccount.Name) && crmAccount.Name.Length > 35 ? crmAccount.Name.Substring(0, 35) : crmAccount.Name,
                                     Street = !string.IsNullOrEmpty(crmAccount.Street) && crmAccount.Street.Length > 35 ? crmAccount.Street.Substring(0, 35) : crmAccount.Street,
                                     ShortCode = crmAccount.ShortCode,
                                     State = !string.IsNullOrEmpty(crmAccount.State) && crmAccount.State.Length > 35 ? crmAccount.State.Substring(0, 35) : crmAccount.State
                                 };

            // The country comes from a second lookup by ISO code. When nothing matches, CountryId
            // keeps its default and the party is still returned.
            var crmAccountCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeFilterValue(crmAccount.CountryCode)));

            if (crmAccountCountry != null)
            {
                stockParty.CountryId = crmAccountCountry.Id;
            }
            return stockParty;
        }

        /// <summary>
        /// Returns null for a declaration with no acceptance response or no acceptance time, so
        /// only accepted declarations produce a header. The acceptance time becomes the
        /// into-warehouse date.
        /// </summary>
        private IStockHeaderData CreateStockHeader(IDeclarationHeader declarationHeader)
        {
            if (declarationHeader.AcceptanceResponse == null || !declarationHeader.AcceptanceResponse.AcceptanceTime.HasValue)
            {
                Logger.Debug(x => x.Message("Declaration [{0}] has not been accepted", declarationHeader.Id));
                return null;
            }

            var modifiedOn = DateTime.Now;
            // The authorisation comes from the class's m_WarehouseAuthorisation field, not from
            // the declaration. A missing site becomes Guid.Empty. Depositor and Owner are each
            // resolved by a separate GetPartyData call.
            var stockHeader = new StockHeaderData
                                  {
                                      CreatedBy =  m_Credential.UserId,
                                      CreatedOn =  modifiedOn,
                                      ModifiedBy =  m_Credential.UserId,
                                      ModifiedOn =  modifiedOn,
                                      IntoWarehouseDateTime =  declarationHeader.AcceptanceResponse.AcceptanceTime.Value,
                                      DutyPaid =  false,
                                      WarehouseAuthorisationId =  m_WarehouseAuthorisation.Id,
                                      WarehouseSiteId = declarationHeader.WarehouseSiteId ?? Guid.Empty,
                                      Depositor =  GetPartyData(declarationHeader),
                                      Owner =  GetPartyData(declarationHeader)
                                  };

            // StockDetailsComplete is set to true only when stock items were built. When no
            // transitional rows come back, the header has no items and the flag keeps its default.
            var stockItems = CreateStockItems(stockHeader, declarationHeader);

            if (stockItems != null)
            {
                stockHeader.StockItems = stockItems;
                stockHeader.StockDetailsComplete = true;
            }

            return stockHeader;
        }

        /// <summary>
        /// Prefers the consignee account of the job linked to the declaration, fetched from the CRM
        /// service. Only when there is no job, or the job has no consignee, does it fall back to
        /// the declaration's consignee account.
        /// </summary>
        private IStockPartyData GetPartyData(IDeclarationHeader declarationHeader)
        {
            Logger.Debug(x => x.Message("Getting job (Using consignee account details from job to populate stock party records"));
            var job = m_JobService.GetJobLinkedWithDeclaration(declarationHeader.Id, m_DomainEntitiesProvider);

            if (job == null || !job.ConsigneeAccountId.HasValue)
            {
                Logger.Debug(x => x.Message(string.Format("About to set stock party from declaraion with consignee ID of [{0}]", declarationHeader.Consignee.Id)));
                var crmAccount = GetAccountDataFromDeclarationParty(declarationHeader);
                if (crmAccount == null)
                {
                    return null;
                }

                var stockHolder = new StockPartyData();
                stockHolder.MapFromAccount(crmAccount, m_LookupService);
                return stockHolder;
            }

            Logger.Debug(x => x.Message("A job was found which has a consignee ID of [{0}]", job.ConsigneeAccountId.Value));
            var response = m_CrmService.GetAccount(new GetAccountRequest {Id = job.ConsigneeAccountId.Value});
            var account = response.Account == null ? null : response.Account.ToDomain(m_DomainEntitiesProvider);
            // When the job names a consignee but the CRM service returns no account, the method
            // returns null and does not fall back to the declaration's consignee.
            if (account == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve the consignee account from JobHeader. This account might have been deactivated"));
                return null;
            }
            var stockParty = new StockPartyData();
            stockParty.MapFromAccount(account, m_LookupService);
            return stockParty;
        }

        /// <summary>
        /// Returns the CRM account named by the declaration consignee's AccountId. Returns null
        /// when that Id is absent or the CRM service returns no account.
        /// </summary>
        private IAccount GetAccountDataFromDeclarationParty(IDeclarationHeader declarationHeader)
        {
            if (declarationHeader.Consignee.AccountId.HasValue)
            {
                var response = m_CrmService.GetAccount(new GetAccountRequest
                                                    {
                                                        Id = declarationHeader.Consignee.AccountId.Value
                                                    });
                var account = response.Account == null ? null : response.Account.ToDomain(m_DomainEntitiesProvider);
                if (account == null)
                {
                    return null;
                }
                return account;
            }
            Logger.Error(x => x.Message(string.Format("Unable to locate Consignee Account Id [{0}].", declarationHeader.Consignee.AccountId)));
            return null;
        }

        private IList<IStockItemData> CreateStockItems(IStockHeaderData stockHeader, IDeclarationHeader declarationHeader)
        {
            // Transitional worksheet rows are selected by declaration Id through a filter string.
            // A null row list returns null, so the caller leaves the header without items.
            var filter = string.Format("([DeclarationID] = '{0}')", declarationHeader.Id);

            var getTransitionalDataResponce = m_WorksheetServiceClient.GetTransitionalData(new GetTransitionalDataRequest
            {
                SequoiaQuery = new FilterCriteriaDto
                {
                    QueryValue = filter
                }
            });

            if (getTransitionalDataResponce.WorksheetRowItems == null)
            {
                return null;
            }

            // Each worksheet row is mapped to its domain form. The header, the mapped rows and the
            // declaration are then passed to CreateStockItemsFromTransitionalData.
            var transitionalData = getTransitionalDataResponce.WorksheetRowItems.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            return CreateStockItemsFromTransitionalData(stockHeader, transitionalData, declarationHeader);
        }

        // ReSharper disable InconsistentNaming
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        // ReSharper restore InconsistentNaming

        private Guid LookupValuationAdjustment(string code)
        {
            Logger.Debug(x => x.Message("Looking for Valuation Adjustment Code [{0}]", code));
            // Resolves the valuation adjustment code by casting the lookup result to
            // IUniqueIdentifier and taking its Id.
            return ((IUniqueIdentifier)m_LookupServerService.GetValuationAdjustmentByCode(code)).Id;
        }

        private Guid LookupValuationMethod(string code)
        {
            Logger.Debug(x => x.Message("Looking for Valuation Method Code [{0}]", code));
            // Resolves the valuation method code the same way, through the IUniqueIdentifier Id of
            // the lookup result.
            return ((IUniqueIdentifier)m_LookupServerService.GetValuationMethodByCode(code)).Id;
        }

        /// <summary>
        /// Logs any failure from the CDS declaration service with context and rethrows it, so
        /// callers still see the original exception.
        /// </summary>
        private ICdsOfflineImportDeclaration FetchOfflineImportDeclaration(IEntityIdentifier cdsOfflineDeclaration)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting Cds Offline Declaration"));
                return m_CdsDeclarationServiceClient.GetOfflineImportDeclaration(cdsOfflineDeclaration);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetOfflineImportDeclaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Creates a header for an offline import declaration. It maps the declaration, takes the
        /// authorisation from the summary, and stamps all audit fields with one timestamp. The
        /// header is then converted with StockHeaderDataMapper and stored.
        /// </summary>
        private void CreateStockHeaderForOfflineImportDeclaration(IOfflineImportDeclaration offlineImportDeclaration, IIntoWarehouseSummary intoWarehouseSummary)
        {
            Logger.Debug(x => x.Message("Creating new stock header record"));
            var stockHeader = new StockHeaderData();
            new DeclarationtoStockHeaderMapper(m_DomainEntitiesProvider, m_JobService, m_LookupService, m_CrmService).MapOliDeclarationtoStockHeader(stockHeader, offlineImportDeclaration);

            UpdateAuthorisationFromSummary(stockHeader, intoWarehouseSummary);

            var baseDate = DateTime.Now;
            stockHeader.CreatedBy = m_Credential.UserId;
            stockHeader.CreatedOn = baseDate;
            stockHeader.ModifiedBy = m_Credential.UserId;
            stockHeader.ModifiedOn = baseDate;

            Logger.Debug(x => x.Message("Invoking data provider to create stock header record"));
            var stockHeaderData = (new StockHeaderDataMapper()).CreateStockHeaderData(stockHeader);
            // The generated StockHeaderId is copied back onto the working header before linking,
            // because both the declaration link and the job link use it.
            stockHeader.StockHeaderId = m_CustomsWarehousingDataProvider.CreateStockRecord(stockHeaderData).StockHeaderId;

            (new StockHeaderToDeclarationLinker(m_CustomsWarehousingDataProvider, m_CrmService, m_DomainEntitiesProvider, m_LookupService)).LinkStockHeaderToOfflineDeclaration(stockHeader, offlineImportDeclaration);
            // The job comes from the declaration's own JobHeaderId, whereas the CDS path looks the
            // job up through the job service.
            LinkJobToStockHeader(offlineImportDeclaration.JobHeaderId, stockHeader.StockHeaderId, false);
        }

        /// <summary>
        /// Updates only a header that is already linked to the declaration. With no link row, it
        /// returns before touching the header or the job link.
        /// </summary>
        private void UpdateStockHeaderForOfflineImportDeclaration(IOfflineImportDeclaration offlineImportDeclaration, IIntoWarehouseSummary intoWarehouseSummary, IStockHeaderData stockHeader)
        {
            Logger.Debug(x => x.Message("Getting the declaration/stock header link table"));
            var stockDeclaration = m_CustomsWarehousingDataProvider.GetStockDeclaration(((IUniqueIdentifier) offlineImportDeclaration).Id);
            if (stockDeclaration == null)
            {
                //The Ole isn't assigned to a stockheader
                return;
            }

            // The link row receives the declaration's current UCR and UCR part number before the
            // header itself is remapped.
            stockDeclaration.DeclarationUcr = offlineImportDeclaration.DeclarationUcr;
            stockDeclaration.DeclarationUcrPart = offlineImportDeclaration.DeclarationUcrPartNumber;
            Logger.Debug(x => x.Message("Updating the declaration/stock header link table"));
            m_CustomsWarehousingDataProvider.UpdateStockDeclaration(stockDeclaration);

            Logger.Debug(x => x.Message("Updating the existing stock header record"));
            new DeclarationtoStockHeaderMapper(m_DomainEntitiesProvider, m_JobService, m_LookupService, m_CrmService).MapOliDeclarationtoStockHeader(stockHeader, offlineImportDeclaration);
            // Applied after remapping, so the summary's authorisation replaces whatever the mapper
            // set.
            UpdateAuthorisationFromSummary(stockHeader, intoWarehouseSummary);

            Logger.Debug(x => x.Message("Persisting changes to the stock header record"));
            // The remapped header is converted with StockHeaderDataMapper and saved through the
            // data provider.
            var myStockHeaderData = (new StockHeaderDataMapper()).CreateStockHeaderData(stockHeader);
            m_CustomsWarehousingDataProvider.UpdateStockHeader(myStockHeaderData);

            // The job link is reapplied using the StockHeaderId of the saved data.
            LinkJobToStockHeader(offlineImportDeclaration.JobHeaderId, myStockHeaderData.StockHeaderId, false);
        }

        /// <summary>
        /// Looks up a header by the into-warehouse summary Id and returns whatever the provider
        /// gives, including null. Failures are logged and rethrown.
        /// </summary>
        private IStockHeaderData FetchStockHeaderLinkedToCdsOfflineDeclaration(Guid intoWarehouseSummaryId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting existing stock header record for fetching stock header linked to Cds Offline Declaration"));
                return m_CustomsWarehousingDataProvider.GetStockHeaderLinkedToCdsOfflineDeclaration(
                            intoWarehouseSummaryId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetStockHeaderLinkedToCdsOfflineDeclaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Looks up the header linked to a CDS declaration by the into-warehouse summary Id.
        /// Provider failures are logged and rethrown unchanged.
        /// </summary>
        private IStockHeaderData FetchStockHeaderLinkedToCdsDeclaration(Guid intoWarehouseSummaryId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting stock header linked to Cds Offline Declaration"));
                return m_CustomsWarehousingDataProvider.GetStockHeaderLinkedToCdsDeclaration(
                           intoWarehouseSummaryId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in FetchStockHeaderLinkedToCdsDeclaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the job identifier linked to the offline import declaration identifier. Job
        /// service failures are logged and rethrown.
        /// </summary>
        private IEntityIdentifier FetchJobLinkedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOfflineDeclarationId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting job linked to Cds Offline Declaration"));
                return m_JobService.GetJobLinkedWithCdsOfflineImportDeclaration(cdsOfflineDeclarationId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJobLinkedWithCdsOfflineImportDeclaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Casts the identifier to IUniqueIdentifier to get the Guid the job service expects. A
        /// failure is logged and rethrown, while a null job is returned for the caller to handle.
        /// </summary>
        private IJobHeader FetchJobHeader(IEntityIdentifier linkedJobHeaderIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting job header"));
                return m_JobService.GetJob(((IUniqueIdentifier)linkedJobHeaderIdentifier).Id, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetJob").Exception(ex));
                throw;
            }
        }
    }
}
