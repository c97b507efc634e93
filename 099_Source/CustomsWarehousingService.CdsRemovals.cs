/*
 * Runs three service operations on the removals tied to a CDS declaration. Each maps the
 * declaration identifier DTO to a domain identifier and asks the customs-warehousing data provider
 * for the stock record holding those removals. Finalise stamps every removal id in that record
 * with the request's finalisation time and movement reference. Reset clears removal state under
 * the caller's user id and drops the declaration from the list service's awaiting-acceptance
 * cache. Both then publish a "stockItemUpdated" message per stock item. The read operation only
 * maps the record to a DTO. When the provider returns null, finalise and reset change and publish
 * nothing, and every operation returns an empty response.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        #region Service Methods

        #region FinaliseRemovalsAssociatedToCdsDeclaration

        [TranslateDtosToDomain(TranslateEntityMethod = typeof(IdTranslator))]
        [TranslateDomainToDtos(TranslateEntityMethod = typeof(IdTranslator))]
        [SequoiaRuleViolationOperationBehavior]
        [Log]
        public FinaliseRemovalsAssociatedToCdsDeclarationResponse FinaliseRemovalsAssociatedToCdsDeclaration(FinaliseRemovalsAssociatedToCdsDeclarationRequest request)
        {
            // Any exception from mapping, the provider or the publisher is logged and rethrown
            // with throw;, so the caller sees the original exception and stack trace.
            try
            {
                var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifierDto, m_DomainEntitiesProvider);

                Logger.Debug(x => x.Message("Calling data provider to get removals associated to CDS declaration with the Id:[{0}]", declarationIdentifier.Id));
                // The same provider query drives all three operations in this file, so a change to
                // what it returns affects each of them.
                var stockRecord = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToCdsDeclaration(((IUniqueIdentifier)declarationIdentifier).Id);

                // A declaration with no stock record is not an error: the caller gets an empty
                // response and no removals are touched.
                if (stockRecord == null)
                {
                    Logger.Debug(x => x.Message("No associated removals found for CDS declaration with the Id:[{0}]", declarationIdentifier.Id));
                    return new FinaliseRemovalsAssociatedToCdsDeclarationResponse();
                }

                // Flattens removal ids across all stock items. For example, items with removals
                // {10, 11} and {12} give [10, 11, 12]. Items without removals add nothing, and the
                // list may be empty yet is still passed on.
                var stockRemovalIdsToFinalise = stockRecord.StockItems.SelectMany(x => x.StockRemovals.Select(y => y.StockRemovalId)).ToList();

                Logger.Debug("Invoking data provider to set finalised on removals");
                // One call applies the same finalisation time and movement reference to every
                // collected removal id.
                m_CustomsWarehousingDataProvider.SetFinalisedOnRemovals(stockRemovalIdsToFinalise, request.FinalisationTime, request.MovementReferenceNumber);

                Logger.Debug("Sending update messages...");
                // Messages go out only after the write has returned, one per stock item in the
                // record, including items that had no removals.
                foreach (var stockItemData in stockRecord.StockItems)
                {
                    // The payload is not the item data. It is an entity identifier obtained from a
                    // stock item entity created from the item's id.
                    var stockItemEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(stockItemData.StockItemId);
                    var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(stockItemEntity);
                    m_PublisherServiceProxy.MultiCastPublish("stockItemUpdated", entityIdentifier);
                }

                return new FinaliseRemovalsAssociatedToCdsDeclarationResponse();
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when finalising removals").Exception(e));
                throw;
            }
        }
        #endregion

        #region ResetCdsDeclarationRemovals

        /// <summary>
        /// The attribute asks for a fresh transaction with read-committed isolation, separate from
        /// any transaction already flowing with the call.
        /// </summary>
        [NotValidatedBySequoiaRules]
        [Transaction(TransactionScopeOption.RequiresNew, IsolationLevel = IsolationLevel.ReadCommitted)]
        [TranslateDomainToDtos(TranslateEntityMethod = typeof(IdTranslator))]
        [TranslateDtosToDomain(TranslateEntityMethod = typeof(IdTranslator))]
        public ResetCdsDeclarationRemovalsResponse ResetCdsDeclarationRemovals(ResetCdsDeclarationRemovalsRequest request)
        {
            try
            {
                // Logs the raw DTO id before mapping, so the request is traced even if mapping
                // fails.
                Logger.Debug(x => x.Message("Received request to reset removals associated to CDS declaration with the Id:[{0}]", request.CdsDeclarationIdentifierDto.EntityId));

                var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifierDto, m_DomainEntitiesProvider);
                Logger.Debug(x => x.Message("Calling data provider to get removals associated to CDS declaration with the Id:[{0}]", declarationIdentifier.Id));
                var stockRecord = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToCdsDeclaration(((IUniqueIdentifier)declarationIdentifier).Id);

                if (stockRecord == null)
                {
                    Logger.Debug(x => x.Message("No associated removals found for CDS declaration with the Id:[{0}]", declarationIdentifier.Id));
                    return new ResetCdsDeclarationRemovalsResponse();
                }

                // Collects removal ids the same way as the finalise path, e.g. {10, 11} and {12}
                // give [10, 11, 12].
                var stockRemovalIdsToReset = stockRecord.StockItems.SelectMany(x => x.StockRemovals.Select(y => y.StockRemovalId)).ToList();

                Logger.Debug(x => x.Message("Getting Credentials from operation context"));
                // The reset is recorded against the caller's user id, so the call must carry
                // credentials. With none, reading UserId below throws, and the catch logs and
                // rethrows.
                var credential = GetCredentialFromOperationContext(OperationContext.Current);

                Logger.Debug(x => x.Message("Calling data provider to reset removal state on removals associated with CDS declaration :[{0}]", declarationIdentifier.Id));
                // The reset is written before the cache is updated and before any message is
                // published.
                m_CustomsWarehousingDataProvider.ResetRemovalState(stockRemovalIdsToReset, credential.UserId);

                // This helper catches and logs its own failures, so a list-service problem does
                // not stop the update messages or the reset.
                InvokeListServiceToRemoveCdsDeclarationFromDeclarationsAwaitingAcceptanceCache(declarationIdentifier);

                Logger.Debug("Sending update messages...");
                // One "stockItemUpdated" message per stock item, as in the finalise path.
                foreach (var stockItemData in stockRecord.StockItems)
                {
                    Logger.Debug(x => x.Message("Publishing StockItemUpdated event for stock item ID:[{0}]", stockItemData.StockHeaderId));
                    var stockItemEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(stockItemData.StockItemId);
                    var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(stockItemEntity);
                    m_PublisherServiceProxy.MultiCastPublish("stockItemUpdated", entityIdentifier);
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when re-setting removals").Exception(e));
                // Rethrows after logging, so the success response below is never returned on
                // failure.
                throw;
            }

            // Reached only when the try block completed. The no-record path has already returned
            // its own empty response.
            return new ResetCdsDeclarationRemovalsResponse();
        }
        #endregion

        #region GetRemovalsAssociatedToCdsDeclaration

        [TranslateDomainToDtos(TranslateEntityMethod = typeof(IdTranslator))]
        [TranslateDtosToDomain(TranslateEntityMethod = typeof(IdTranslator))]
        [Log]
        public GetRemovalsAssociatedToCdsDeclarationResponse GetRemovalsAssociatedToCdsDeclaration(GetRemovalsAssociatedToCdsDeclarationRequest request)
        {
            // A read only: it carries no transaction attribute and changes nothing.
            Logger.Debug(x => x.Message("Received request to get removals associated to CDS declaration with the Id:[{0}]", request.EntityIdentifier.EntityId));

            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.EntityIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Calling data provider to get removals associated to CDS declaration with the Id:[{0}]", declarationIdentifier.Id));
            var result = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToCdsDeclaration(((IUniqueIdentifier)declarationIdentifier).Id);

            var response = new GetRemovalsAssociatedToCdsDeclarationResponse();
            // With no stock record the response is returned with StockRecord unset.
            if (result != null)
            {
                // Converting to a DTO needs the domain entity provider and both lookup services,
                // which resolve reference data for the record.
                response.StockRecord = result.ToDto(m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);
            }

            return response;
        }
        #endregion

        #endregion
    }
}
