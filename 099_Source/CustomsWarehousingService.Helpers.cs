/*
 * Holds private helpers the other operations share, plus four service operations.
 * GetNextPartNumber turns a three-digit part string into the next one, wrapping to 001 at 999. The
 * credential helpers read the caller's credential from the WCF operation context and resolve users
 * through the user service, logging and returning null when a lookup fails. The audit-report
 * helpers keep item-level quantities, values and masses on only the first row of each stock lot.
 * MaintainStockRecord hands a mapped summary to a StockRecordMaintenance built per call.
 * GetStockHeader and GetAllSitesForWarehouseAuthorisation map provider or configuration results to
 * DTOs, and GetExternalRemovalTranslatorNames forwards to its Core method. The static Logger is
 * shared by every part of the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.ListService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ListService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : Service.Contracts.CustomsWarehousingService.ServiceContracts.ICustomsWarehousingService
    {
        /// <summary>
        /// Never throws. Any list-service error is logged as a warning and swallowed, so a cache
        /// failure during a reset does not abort the reset.
        /// </summary>
        private void InvokeListServiceToRemoveCdsDeclarationFromDeclarationsAwaitingAcceptanceCache(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking List service to remove Declaration with ID [{0}] from DeclarationsAwaitingAcceptanceList",
                                            declarationIdentifier.Id));

                // The empty list-item DTO goes with the identifier in the call. A false result
                // only skips the success log line.
                if (ListServiceClient.RemoveFromCache(declarationIdentifier, new DeclarationAwaitingAcceptanceListItemDto()))
                {
                    Logger.Debug(x => x.Message("Removed Declaration with ID [{0}] from DeclarationsAwaitingAcceptanceList", declarationIdentifier.Id));
                }
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to remove CDS Declaration with ID: [{0}] from the List service cache",
                                           declarationIdentifier.Id).Exception(e));
            }
        }

        // GetRemovalsAssociatedToCdsDeclaration: built from CustomsWarehousingService.CdsRemovals.cs

        private NextPartNumberMetaData GetNextPartNumber(string currentPartNumber)
        {
            int currentPartNumberAsInt;
            // Callers pass the stored part string, e.g. "007". Anything int.TryParse rejects falls
            // through to the null return.
            if (int.TryParse(currentPartNumber, out currentPartNumberAsInt))
            {
                if (currentPartNumberAsInt < 999)
                {
                    // The number is incremented and padded back to three digits. For example "7"
                    // becomes "008" and "998" becomes "999", both with the reset flag false.
                    return new NextPartNumberMetaData(false, (currentPartNumberAsInt + 1).ToString().PadLeft(3, '0'));
                }

                Logger.Debug(x => x.Message("Current part number is: {0}. Resetting next part number to 001", currentPartNumber));
                // 999 or anything higher, e.g. "1000", wraps to "001" with the reset flag true.
                return new NextPartNumberMetaData(true, "001");
            }

            Logger.Warn(x => x.Message("Unable to parse int value from current part number: {0}", currentPartNumber));
            // An unparsable part gives null. The part-number operation treats null the same as a
            // reset and stores "001".
            return null;
        }

        /// <summary>
        /// WCF creates no transaction scope for this operation.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetExternalRemovalTranslatorNamesResponse GetExternalRemovalTranslatorNames(GetExternalRemovalTranslatorNamesRequest request)
        {
            return GetExternalRemovalTranslatorNamesCore(request);
        }

        private void ClearRedundantItemLevelValuesInAuditReportRows(IList<IAuditReportData> auditReportDataList)
        {
            // Keeps the first row of each stock lot in list order. Rows A1, A2, B1 give [A1, B1],
            // which become the rows that keep their item-level values.
            var distinctAuditReportDataList = auditReportDataList.GroupBy(rd => rd.StockLotNumber).Select(x => x.First()).ToList();

            foreach (var auditReportData in distinctAuditReportDataList)
            {
                // The kept row's hash code is passed so the next method can tell that row apart
                // from the other rows of the same lot.
                ClearRedundantItemLevelValuesInAuditReportRow(auditReportDataList, auditReportData.StockLotNumber, auditReportData.GetHashCode());
            }
        }

        private void ClearRedundantItemLevelValuesInAuditReportRow(IEnumerable<IAuditReportData> auditReportDataList, string stockLotNumber, int hashCode)
        {
            // Every row must have a non-null StockLotNumber, since Equals is called on it. ToList
            // takes a snapshot before the rows are changed.
            foreach (var auditReportData in auditReportDataList.Where(ard => ard.StockLotNumber.Equals(stockLotNumber) && ard.GetHashCode() != hashCode).ToList())
            {
                // Only item-level totals are cleared; every other field is untouched. Three rows
                // of lot A leave the totals on the first row and nulls on the other two.
                auditReportData.QuantityIntoWarehouse = null;
                auditReportData.QuantityRemaining = null;
                auditReportData.ValueIntoWarehouse = null;
                auditReportData.ValueRemaining = null;
                auditReportData.ItemNetMass = null;
                auditReportData.ItemNetMassRemaining = null;
                auditReportData.ItemGrossMass = null;
                auditReportData.ItemGrossMassRemaining = null;
            }
        }

        /// <summary>
        /// A null or empty name falls back to the credential of the current call. Otherwise the
        /// user is looked up by name and an unknown name gives null.
        /// </summary>
        private UserCredential GetUserName(string userName)
        {
            if (string.IsNullOrEmpty(userName))
            {
                return GetUserCredentialFromContext();
            }

            var info = UserServiceClient.GetUserInformationByName(userName);

            if (info == null)
            {
                Logger.Error(x => x.Message("Unable to get user information for name {0}", userName));
                return null;
            }

            // The new credential has only UserId set. UserName echoes the argument rather than the
            // user service's value.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = info.Id;

            return new UserCredential
                       {
                           Credential = credential, 
                           UserName = userName
                       };
        }

        private UserCredential GetUserCredentialFromContext()
        {
            // Needs a current WCF operation context. A missing credential is logged as an error
            // and gives null.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (credential == null)
            {
                Logger.Error("Unable to get credential from operation context");
                return null;
            }
                
            // The user name is taken from the user service by the credential's UserId.
            var info = UserServiceClient.GetUserInformationById(credential.UserId);

            if (info == null)
            {
                Logger.Error(x => x.Message("Unable to get user information for id {0}", credential.UserId));
                return null;
            }

            return new UserCredential
                       {
                           Credential = credential, 
                           UserName = info.UserName
                       };
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // A missing credential is only logged at debug level here; each caller decides whether
            // that is an error.
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        private void PublishMessageAsync(string eventName, object payloadToSerialize)
        {
            // The payload is binary-serialised and published on the "multicast" channel under the
            // given event name.
            m_PublisherServiceProxy.PublishMessage("multicast", eventName,
                                                   payloadToSerialize.BinarySerializeObject());
        }

        #region private methods

        /// <summary>
        /// The initializer runs in the type's static initialisation, so
        /// GetCurrentMethod().DeclaringType is this class. One logger instance serves every partial
        /// file.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region mapping

        /// <summary>
        /// Both mapping helpers turn an identifier DTO into a domain identifier through the shared
        /// entity provider.
        /// </summary>
        private IEntityIdentifier CreateDomainIdentifier(EntityIdentifierDto x)
        {
            return EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }

        private IEntityIdentifier CreateEntityIdentifierDto(EntityIdentifierDto x)
        {
            return EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }
        #endregion

        /// <summary>
        /// WCF runs this operation inside a transaction scope. The maintenance object gets every
        /// service client, the data provider, the credential and the publisher, and a new one is
        /// built per request.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public MaintainStockRecordResponse MaintainStockRecord(MaintainStockRecordRequest request)
        {
            Logger.Debug(x => x.Message("Recieved request to maintain stock record"));

            var sRecordMaintenance = new CustomsWarehousingServiceImpl.StockRecordMaintenance(WarehouseConfigurationServiceClient, DeclarationServiceClient, CdsDeclarationServiceClient,
                m_DomainEntitiesProvider, EntityLinkingServiceClient, m_CustomsWarehousingDataProvider, m_Credential, m_LookupServerService,
                JobServiceClient, WorksheetServiceClient, CrmServiceClient, m_LookupService, m_PublisherServiceProxy);
            
            // The request's into-warehouse summary is mapped to the domain before maintenance
            // runs.
            sRecordMaintenance.MaintainStockRecord(request.IntoWarehouseSummary.ToDomain(m_DomainEntitiesProvider));
            
            return new MaintainStockRecordResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStockHeaderResponse GetStockHeader(GetStockHeaderRequest request)
        {
            var response = new GetStockHeaderResponse();
            var stockHeaderData = m_CustomsWarehousingDataProvider.GetStockHeader(request.StockHeaderId);
            // An unknown header id leaves StockHeader unset instead of failing.
            if (stockHeaderData != null)
            {
                response.StockHeader = stockHeaderData.ToDto(m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);
            }
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAllSitesForWarehouseAuthorisationResponse GetAllSitesForWarehouseAuthorisation(GetAllSitesForWarehouseAuthorisationRequest request)
        {
            var authorisation = WarehouseConfigurationServiceClient.GetAllSitesForAuthorisation(request.WarehouseAuthorisationCode);
            // A null result from configuration becomes an empty list, so Sites is never null. Each
            // site is mapped to a DTO otherwise.
            return new GetAllSitesForWarehouseAuthorisationResponse { Sites = (authorisation == null) ? new List<Service.Contracts.ConfigurationService.Dto.CustomsWarehouseSiteDto> () : authorisation.Select (site => CustomsWarehouseSiteDtoMapper.ToDto(site)).ToList () };
        }

        #endregion
    }
}
