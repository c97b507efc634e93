/*
 * Turns the removals on one warehouse stock record into CDS declarations and records the outcome
 * against those removals. ProcessOutOfWarehouseCdsDeclarations first takes a user id from the
 * removals. It then resolves an internal declaration type from the authorisation and a badge
 * lookup, and asks the builder service for declarations. A missing lookup or an empty build marks
 * every removal of the stock record with an error state and stops. Each built declaration is then
 * validated, saved, read back, linked item by item to its removals, and sent if configured. The
 * three service clients are created lazily and take the user id current at their first use.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CustomsWarehousingService.Properties;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Holds per-call state in m_UserId and caches service clients, so one instance is not suited
    /// to concurrent calls for different stock records.
    /// </summary>
    internal class RemovalGroupToDeclarationCdsImpl
    {
        #region Constructors, Fields & Properties

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICdsDeclarationBuilderServiceClient m_CdsDeclarationBuilderServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        /// <summary>
        /// One logger shared by all instances, named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set at the start of each ProcessOutOfWarehouseCdsDeclarations call and reused for client
        /// credentials and for the link calls to the data provider.
        /// </summary>
        private Guid m_UserId;

        public RemovalGroupToDeclarationCdsImpl(ISequoiaEntityLookupService lookupService, ICustomsWarehousingDataProvider customsWarehousingDataProvider, 
            IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_LookupService = lookupService;
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // Once created, the client is reused, so its credential keeps the user id that was
                // current on first access even if m_UserId changes on a later call.
                if (m_CdsDeclarationServiceClient != null) { return m_CdsDeclarationServiceClient; }

                // Each lazily built client gets a fresh credential carrying only m_UserId, which
                // must already be set before this getter first runs.
                m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                m_CdsDeclarationServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                m_CdsDeclarationServiceClient.Credential.UserId = m_UserId;

                return m_CdsDeclarationServiceClient;
            }
        }

        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                if (m_CdsMessageProcessingServiceClient != null) { return m_CdsMessageProcessingServiceClient; }

                m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
                m_CdsMessageProcessingServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                m_CdsMessageProcessingServiceClient.Credential.UserId = m_UserId;

                return m_CdsMessageProcessingServiceClient;
            }
        }

        private ICdsDeclarationBuilderServiceClient CdsDeclarationBuilderServiceClient
        {
            get
            {
                if (m_CdsDeclarationBuilderServiceClient != null) { return m_CdsDeclarationBuilderServiceClient; }

                m_CdsDeclarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationBuilderServiceClient>();
                m_CdsDeclarationBuilderServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                m_CdsDeclarationBuilderServiceClient.Credential.UserId = m_UserId;

                return m_CdsDeclarationBuilderServiceClient;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Configuration gaps and build failures are recorded as removal states and end the call
        /// quietly, while exceptions from the remote services are logged and rethrown to the
        /// caller.
        /// </summary>
        public void ProcessOutOfWarehouseCdsDeclarations(IStockRemovalDeclarationBuilderData stockRemovalDeclarationBuilderData, Guid defaultBadgeId, IAuthorisation authorisation)
        {
            Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Procssing out-of-warehouse stock records for CDS declarations"));
            var stockRecord = stockRemovalDeclarationBuilderData.StockHeader;
            // Must run before any service client property is read, because the clients copy
            // m_UserId into their credentials when first created.
            m_UserId = GetUserIdFromAssocaitedRemovalContext(stockRemovalDeclarationBuilderData.StockHeader);

            // A null lookup here means neither fixed declaration type could be found, which is
            // treated as a configuration error rather than an exception.
            var cdsInternalDeclarationTypeLookup = GetOutOfWarehouseDeclarationTypeFromAuthorisation(authorisation);            

            if (cdsInternalDeclarationTypeLookup == null)
            {
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("Could not find the Internal CDS declaration types [ISD or IFD] which are needed to complete an out-of-warehouse declarion. Setting Removal State to ConfigurationError"));
                // SetRemovalState applies the state and messages to every removal under every
                // stock item of the record, not just some of them.
                SetRemovalState(stockRecord, StockRemovalState.ConfigurationError, new List<string>{Resources.StockRemovalToCdsGroupCouldNotDetermineDeclrationType});
                return;
            }

            var badgeLookup = GetBadgeLookup(defaultBadgeId);

            if (badgeLookup == null)
            {
                Logger.Error(fluentLoggingMessage=>fluentLoggingMessage.Message("Could not find Badge Lookup using BadgeLookupID: [{0}]. Setting Removal State to ConfigurationError" ,defaultBadgeId));
                SetRemovalState(stockRecord, StockRemovalState.ConfigurationError, new List<string>{Resources.StockRemovalToCdsGroupCouldNotDetermineOutOfwarehousebadge});
                return;
            }

            var resultServiceData = InvokeCdsDeclarationBuilderServiceAndProcessContextData(stockRecord, authorisation, cdsInternalDeclarationTypeLookup, badgeLookup);

            // A null result leaves the removals' state unchanged, unlike the other early exits
            // above and below.
            if (resultServiceData == null)
            {
                Logger.Warn(fluentLoggingMessage => fluentLoggingMessage.Message("No Built Warehouse Stock Result data returned from CDS Declaration builder service. Unable to continue processing.."));
                return;
            }

            // No declarations built means the builder reported failures, so its BuildErrors list
            // becomes the messages stored on all removals.
            if (resultServiceData.CdsDeclarations == null || !resultServiceData.CdsDeclarations.Any())
            {
                Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Build errors found when building out-of-warehouse declarations matching StockHeaderID: [{0}]", stockRecord.Id));
                SetRemovalState(stockRecord, StockRemovalState.DeclarationBuildError, resultServiceData.BuildErrors);                
                return;
            }
            
            ProcessDataFromWarehouseStockResult(resultServiceData, stockRecord);
        }

        private Guid GetUserIdFromAssocaitedRemovalContext(IStockRecord stockRecord)
        {
            // Flattens removals across all stock items, keeping stock item order, so "first" below
            // means the first removal of the first item that has any.
            var associatedRemovals = stockRecord.StockItems.SelectMany(x => x.StockRemovals).ToList();

            // ModifiedBy is nullable, so the first removal that has been modified wins, even if
            // earlier removals were only created.
            var modifiedByRemovalUserId = associatedRemovals.FirstOrDefault(x => x.ModifiedBy != null)?.ModifiedBy;

            if (modifiedByRemovalUserId != null)
            {
                Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Setting user context to removal ModifiedBy UserID [{0}] for removals assocaited with stock record: [{1}]", 
                    modifiedByRemovalUserId.Value, stockRecord.StockNumber));
                return modifiedByRemovalUserId.Value;
            }

            // Fallback when no removal has a ModifiedBy; First throws InvalidOperationException if
            // the stock record has no removals at all.
            var createdByRemovalUserId = associatedRemovals.First().CreatedBy;
            Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Setting user context to removal CreatedBy UserID [{0}] for removals assocaited with stock record: [{1}]",
                    createdByRemovalUserId, stockRecord.StockNumber));
            return createdByRemovalUserId;
        }

        /// <summary>
        /// Declarations are handled independently: a validation, save or read failure skips only
        /// that declaration, but any exception thrown by the services ends the whole loop.
        /// </summary>
        private void ProcessDataFromWarehouseStockResult(BuildCdsDeclarationsFromWarehouseStockResult warehouseStockResult, IStockRecord stockRecord)
        {
            foreach (var builtCdsDeclaration in warehouseStockResult.CdsDeclarations)
            {
                // Materialised once so Any and Select below do not re-run validation.
                var validationErrors = ValidateDomainObject(builtCdsDeclaration).ToList();

                if (validationErrors.Any())
                {
                    Logger.Error(fluentLoggingMessage=>fluentLoggingMessage.Message("Errors found while validating CDS declaration: [{0}]", builtCdsDeclaration.LocalReferenceNumber));
                    // A failed declaration marks all removals of the stock record, so a later
                    // declaration that succeeds can overwrite the state for its own linked
                    // removals.
                    SetRemovalState(stockRecord, StockRemovalState.DeclarationBuildError, validationErrors.Select(x => x.ErrorMessage));                    
                    continue;
                }

                var savedDeclarationResult = SaveCdsDeclaration(builtCdsDeclaration);

                // A null save result is skipped without changing removal state.
                if (savedDeclarationResult == null)
                {
                    Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Unable to save CDS declaration matching LRN: [{0}]. See build errors for more details. Continuing to process remaining CDS declarations.", builtCdsDeclaration.LocalReferenceNumber));
                    continue;
                }

                Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("About to get CDS Declaration matching LRN: [{0}]", builtCdsDeclaration.LocalReferenceNumber));
                // The declaration is re-read after saving so the linking step sees the stored item
                // ids and declaration id.
                var cdsDeclaration = GetCdsDeclaration(savedDeclarationResult, stockRecord, warehouseStockResult.BuildErrors);

                if (cdsDeclaration == null)
                {
                    Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Unable to retrieve CDS declaration matching LRN: [{0}]. See build errors for more details. Continuing to process remaining CDS declarations.", builtCdsDeclaration.LocalReferenceNumber));
                    continue;
                }                    

                // The build errors of the whole result are passed along, so any error in the batch
                // marks the linked removals of every saved declaration as DeclarationBuildError.
                LinkCdsDeclarationItemToStockRemovalsAndUpdateStatus(cdsDeclaration, warehouseStockResult, warehouseStockResult.BuildErrors);

                // The setting is read on every iteration; when off, declarations are saved and
                // linked but left unsent.
                if (!Settings.Default.AutomaticallySendOutOfWarehouseDeclaration)
                {
                    Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Furthing processing is not required as Automatically Send Out-Of-Warehouse Declaration not set in configuration"));
                    continue;
                }

                // Sends by the identifier returned from the save, not by the re-read declaration.
                SendCdsDeclaration(savedDeclarationResult);
            }            
        }

        private IEnumerable<IValidationError> ValidateDomainObject(ICdsDeclaration builtCdsDeclaration)
        {
            // Collects only errors, up to the Error level, using commit-time rules.
            var validationContext = new ValidationContext {ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit};
            // ToArray forces validation to run now rather than lazily when the caller enumerates.
            return builtCdsDeclaration.Validate(validationContext).ToArray();
        }

        private ICdsDeclaration GetCdsDeclaration(CdsSaveDeclarationResultInformation savedDeclarationResult, IStockRecord stockRecord, IList<string> warehouseStockResultBuildErrors)
        {
            try
            {
                // Only the identifier from the save result is used to fetch the declaration.
                return CdsDeclarationServiceClient.GetDeclaration(savedDeclarationResult.CdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("An unexpected error occurred when retrieving a CDS declaration from warehouse stock. See error logs").Exception(e));
                // The bare throw keeps the original stack trace after logging, and the same
                // pattern recurs in the other service wrappers.
                throw;
            }
        }
        
        private BuildCdsDeclarationsFromWarehouseStockResult InvokeCdsDeclarationBuilderServiceAndProcessContextData(IStockRecord stockRecord, IAuthorisation authorisation, ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup
            , IBadgeLookup badgeLookup)
        {
            // Bundles the stock record with the already resolved lookups so the builder service
            // receives all inputs in one context object.
            var  buildCdsDeclarationFromWarehouseStockContext = new BuildCdsDeclarationsFromWarehouseStockContext
            {
                StockRecord = stockRecord,
                WarehouseAuthorisation = authorisation,
                InternalDeclarationType = cdsInternalDeclarationTypeLookup,
                BadgeLookup = badgeLookup
            };

            try
            {
                Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Invoking CDS Declaration Builder Service to Build CdsDeclarations From Warehouse Stock, for matching StockRecordID: [{0}]", stockRecord.Id));
                return CdsDeclarationBuilderServiceClient.BuildCdsDeclarationsFromWarehouseStock(buildCdsDeclarationFromWarehouseStockContext);
            }
            catch (Exception e)
            {
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("An unexpected error occurred when building CDS declarations from warehouse stock.").Exception(e));
                throw;
            }
        }

        private void SendCdsDeclaration(CdsSaveDeclarationResultInformation savedDeclarationResult)
        {
            Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Sending CDS declaration to configured gateway"));

            try
            {
                // Sending is keyed on the saved declaration identifier; any failure propagates and
                // stops processing of remaining declarations.
                CdsMessageProcessingServiceClient.SendCdsDeclaration(savedDeclarationResult.CdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("An unexpected error occurred when sending a CDS declaration from warehouse stock").Exception(e));
                throw;
            }
        }

        private void LinkCdsDeclarationItemToStockRemovalsAndUpdateStatus(ICdsDeclaration savedCdsDeclaration, BuildCdsDeclarationsFromWarehouseStockResult warehouseStockResult, IList<string> responseContextBuildErrors)
        {
            // Matches removal contexts to this declaration by LRN; the query is deferred, so it is
            // evaluated once by Count in the log and again by the loop.
            var  removalDeclarationContextsAssociatedToCdsDeclaration = warehouseStockResult.DeclarationRemovalContext
                .Where(x => x.LocalReferenceNumber == savedCdsDeclaration.LocalReferenceNumber);

            Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Found {0} StockRemovalDeclarationContext objects associated to LRN: [{1}]", removalDeclarationContextsAssociatedToCdsDeclaration.Count() ,savedCdsDeclaration.LocalReferenceNumber));

            foreach (var stockRemovalDeclarationContext in removalDeclarationContextsAssociatedToCdsDeclaration)
            {
                // First throws InvalidOperationException if the saved declaration has no item with
                // the context's DeclarationItemNumber.
                var  declarationItem = savedCdsDeclaration.DeclarationItems.First(x => x.ItemNumber == stockRemovalDeclarationContext.DeclarationItemNumber);

                 Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Invoking Dataprovider to Link CDS declaration item to stock removals for declaration matching LRN: [{0}] and for CDS declaration item matching ItemID:[{1}]",savedCdsDeclaration.LocalReferenceNumber,declarationItem.Id));

                // The state is chosen per call from the batch errors: with errors ["A", "B"] the
                // removals get DeclarationBuildError and the message "A, B"; with none they get
                // Processed and a null message.
                m_CustomsWarehousingDataProvider.LinkCdsDeclarationItemToStockRemovals(savedCdsDeclaration.Id, declarationItem.Id, stockRemovalDeclarationContext.AssociatedRemovalIds
                   , responseContextBuildErrors.Any() ? StockRemovalState.DeclarationBuildError : StockRemovalState.Processed,
                   responseContextBuildErrors.Any() ? string.Join(", ", responseContextBuildErrors) : null, m_UserId);
            }
        }

        private CdsSaveDeclarationResultInformation SaveCdsDeclaration(ICdsDeclaration declarationToSave)
        {
            try
            {
                // May return null, which the caller treats as a skip rather than an error.
                return CdsDeclarationServiceClient.SaveDeclaration(declarationToSave);
            }
            catch (Exception e)
            {
                Logger.Error(fluentLoggingMessage=>fluentLoggingMessage.Message("An unexpected error occurred when saving a CDS declaration from warehouse stock. See error logs").Exception(e));
                throw;
            }            
        }

        private IBadgeLookup GetBadgeLookup(Guid defaultBadgeId)
        {
            Logger.Debug(fluentLoggingMessage=>fluentLoggingMessage.Message("Retrieving BadgeLookup for BadgeID: [{0}]", defaultBadgeId));
            // The lookup is filtered by a query string in which the badge id fills the {0}
            // placeholder; a null return is handled by the caller.
            return m_LookupService.GetSingleLookup<IBadgeLookup>("Id = '{0}'", defaultBadgeId);
        }
        
        private void SetRemovalState(IStockRecord stockRecord, StockRemovalState declarationBuildError, IEnumerable<string> errorMessage)
        {
            // Gathers ids of every removal under every stock item, so the state always applies to
            // the whole stock record.
            var stockRemovalIds = stockRecord.StockItems.SelectMany(x => x.StockRemovals.Select(y => y.Id)).ToList();
            // The parameter named declarationBuildError carries whatever state the caller passes,
            // including ConfigurationError.
            m_CustomsWarehousingDataProvider.SetRemovalState(stockRemovalIds, declarationBuildError, errorMessage.ToList());
        }
        
        private ICdsInternalDeclarationTypeLookup GetOutOfWarehouseDeclarationTypeFromAuthorisation(IAuthorisation authorisation)
        {
            // Picks one of two fixed lookup ids depending on whether the authorisation allows LCP
            // removals, and builds the filter string with it.
            var cdsManualDeclarationTypeId = authorisation.IsAuthorisedForLcpRemovals
                ? $"Id = '{Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")}'"
                : $"Id = '{Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0")}'";

            // Returns null when no lookup matches the chosen id, which the caller turns into a
            // ConfigurationError.
            return m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(cdsManualDeclarationTypeId);
        }
        #endregion
    }
}
