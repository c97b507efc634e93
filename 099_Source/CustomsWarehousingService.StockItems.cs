/*
 * Serves stock item, stock event and stock removal requests. Updates validate the incoming item
 * before anything is persisted; reads load provider data and map it to DTOs through mappers
 * created for each call; adjustments and removal deletions go through logic classes resolved from
 * the Unity container. A successful item update publishes a multicast "stockItemUpdated" message
 * with the item's entity identifier. All methods share the class's data provider, domain entities
 * provider, lookup services, publisher proxy and m_Credential. Validation failures reach the
 * caller as a typed WCF fault, while GetStockRemoval turns any exception into an empty response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using ICredential = CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {

        #region Public Methods

        /// <summary>
        ///   A request was made to update an existing stockrecorditem
        /// </summary>
        /// <param name = "request">An UpdateStockRecordItemRequest</param>
        /// <returns>An UpdateStockRecordItemResponse</returns>
        public UpdateStockRecordItemResponse UpdateStockRecordItem(UpdateStockRecordItemRequest request)
        {

            // This same empty response is returned when the request carries no item, so callers
            // cannot tell "nothing sent" apart from a response with no StockRecordItem.
            var response = new UpdateStockRecordItemResponse();

            // Null check
            var stockItem = request.StockRecordItem;
            if (stockItem == null)
            {
                Logger.Warn(x => x.Message("A request was made to update a stock item but nothing was passed in"));
                return response;
            }

            // The log uses the DTO's StockItemId before conversion, so it still shows the id if
            // conversion fails.
            Logger.Info(x => x.Message("Processing request to update a stockitem with id [{0}]", stockItem.StockItemId));

            // Convert the DTO to a Domain-based Stock record item
            var stockRecordItem = stockItem.ToDomain(m_DomainEntitiesProvider);

            // Now validate it
            IValidationContext validationContext = new ValidationContext
            {
                ValidationType = ValidationType.Commit,
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            };

            // The context asks for commit-time validation that collects findings up to Error
            // level, so the array below holds only what blocks the update.
            Logger.Debug(x => x.Message("Validating record: [{0}] for everything prior to updating", stockRecordItem.Id));

            // ToArray runs validation once. The same results are then tested with Any and looped
            // over to build the fault.
            var validationErrors = stockRecordItem.Validate(validationContext).ToArray();

            if (!validationErrors.Any())
            {
                Logger.Debug(x => x.Message("No validation errors, so calling dataprovider to update record: [{0}]", stockRecordItem.Id));

                // The data record is built from the original DTO and m_Credential. The domain
                // object is used only for validation and for the published identifier.
                var mapper = new StockRecordItemDataMapper(m_LookupServerService, m_LookupService, m_CustomsWarehousingDataProvider, m_ServiceClientFactory,
                                                           m_DomainEntitiesProvider);
                var stockRecordData = mapper.MapToStockItemRecord(stockItem, m_Credential);

                // The data is persisted before the publish below, so clients that refresh on the
                // message read the updated row.
                m_CustomsWarehousingDataProvider.UpdateStockRecordItem(stockRecordData);

                // The response echoes the DTO as it was sent; it is not reloaded after the update.
                response.StockRecordItem = stockItem;

                var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(stockRecordItem);

                // A multicast "stockItemUpdated" carries the item's entity identifier so other
                // clients showing this item can refresh.
                m_PublisherServiceProxy.MultiCastPublish("stockItemUpdated", entityIdentifier);

                return response;
            }

            Logger.Debug(x => x.Message("Validation errors encountered, so returning a Fault Exception for record: [{0}]", stockRecordItem.Id));

            // Uh oh. We got problems. Let's do something about it
            var stockRecordItemValidationFault = new StockRecordItemValidationFault();

            // Each validation error message is copied into the fault in the order validation
            // produced it.
            foreach (var validationError in validationErrors)
            {
                stockRecordItemValidationFault.ValidationErrors.Add(validationError.ErrorMessage);
            }

            // Throwing FaultException<StockRecordItemValidationFault> lets WCF clients catch a
            // typed fault carrying the error list, with the given reason text.
            throw new FaultException<StockRecordItemValidationFault>(stockRecordItemValidationFault,
                                                                     new FaultReason("Stock record item failed validation"));

        }

        /// <summary>
        ///   Request to get the stock record item given it's unique stock lot number
        /// </summary>
        /// <param name = "request"></param>
        /// <returns>A GetStockRecordItemResponse</returns>
        public GetStockRecordItemResponse GetStockRecordItem(GetStockRecordItemRequest request)
        {
            // The first character of the lot number is dropped and the rest is parsed as the item
            // key. For example, "A1234" becomes 1234. Non-digits after the first character make
            // Convert.ToInt32 throw FormatException.
            IStockRecordItemData stockItemData = m_CustomsWarehousingDataProvider.GetStockRecordItem(Convert.ToInt32(request.StockLotNumber.Substring(1)));

            var mapper = new StockRecordItemDataMapper(
                m_LookupServerService, m_LookupService, m_CustomsWarehousingDataProvider, m_ServiceClientFactory, m_DomainEntitiesProvider);

            // The mapper is created for this call with the lookup, provider, service client
            // factory and domain entities dependencies, and turns the provider record into the
            // response DTO.
            StockRecordItemDto stockRecordItemDto = mapper.MapToStockRecordItemDto(stockItemData);

            return new GetStockRecordItemResponse { StockRecordItem = stockRecordItemDto };
        }

        /// <summary>
        ///   Request to create a new StockAdjustment
        /// </summary>
        /// <param name = "request"></param>
        /// <returns></returns>
        public CreateStockAdjustmentResponse CreateStockAdjustment(CreateStockAdjustmentRequest request)
        {
            var response = new CreateStockAdjustmentResponse();

            var receivedStockRecordEvent = request.StockRecordEvent.ToDomain(m_DomainEntitiesProvider);

            // The event's CreatedBy value is resolved to a user name and credential, which are
            // then passed on as the author of the adjustment.
            UserCredential user = GetUserName(receivedStockRecordEvent.CreatedBy);
            if (user == null)
            {
                // With no matching user, null is returned instead of a response, the same as the
                // change-owner handler.
                return null;
            }

            // StockItemAdjustmentLogic is resolved from the Unity container on each call and
            // creates the adjustment against request.StockItemNumber.
            IStockRecordEvent stockAdjustment = m_UnityContainer.Resolve<StockItemAdjustmentLogic>()
                                                                 .CreateStockAdjustment(receivedStockRecordEvent,
                                                                                         request.StockItemNumber,
                                                                                         user.UserName,
                                                                                         user.Credential.UserId);

            // The response carries the adjustment that the logic created, not the event sent in
            // the request.
            response.StockRecordEvent = stockAdjustment.ToDto();

            return response;
        }

        /// <summary>
        ///   Get a stockrecord event by the given identifier
        /// </summary>
        /// <param name = "request"></param>
        /// <returns>A GetStockEventResponse</returns>
        public GetStockEventResponse GetStockEvent(GetStockEventRequest request)
        {
            // The event is looked up by the request identifier's EntityId alone.
            IStockEventData stockEventData = m_CustomsWarehousingDataProvider.GetStockEvent(request.StockRecordEventIdentifier.EntityId);

            var stockRecordEventMapper = new StockRecordEventMapper(
                m_LookupService, m_LookupServerService, m_ServiceClientFactory, m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider);
            // The mapper turns the event data into a StockRecordItemDto, so the response carries a
            // stock item view of the event and not an event DTO.
            StockRecordItemDto stockRecordItemDto = stockRecordEventMapper.MapStockRecordEvent(stockEventData);

            return new GetStockEventResponse { StockRecordItem = stockRecordItemDto };
        }

        /// <summary>
        ///   Deletes a removal against the stock item
        /// </summary>
        /// <param name = "request"></param>
        public DeleteRemovalResponse DeleteRemoval(DeleteRemovalRequest request)
        {
            // Convert the unique identifier of the remove.
            IEntityIdentifier removal = request.StockRemovalIdentifier.ToDomain(m_DomainEntitiesProvider);
            // The deletion is attributed to the service's own m_Credential user; the request
            // supplies no user.
            var loggedInUserId = m_Credential.UserId;

            // RemovalDeletionLogic is resolved from the Unity container for each call, and all of
            // the deletion work happens inside it.
            RemovalDeletionLogic removalDeletionLogic = m_UnityContainer.Resolve<RemovalDeletionLogic>();

            Logger.Debug(x => x.Message("Attempting to delete Stock Removal with ID [{0}]", request.StockRemovalIdentifier.EntityId));
            removalDeletionLogic.DeleteRemoval(removal, loggedInUserId);
            Logger.Debug(x => x.Message("Deleted Stock Removal with ID [{0}]", request.StockRemovalIdentifier.EntityId));

            return new DeleteRemovalResponse();
        }

        /// <summary>
        ///   Get a Stock Removal by the given unique identifier
        /// </summary>
        /// <param name = "request"></param>
        /// <returns>A GetStockRemovalResponse</returns>
        public GetStockRemovalResponse GetStockRemoval(GetStockRemovalRequest request)
        {
            try
            {
                var response = new GetStockRemovalResponse();

                // If the provider returns no removal, reading StockItemId below throws, and the
                // catch turns that into an empty response.
                IStockRemovalData stockRemovalData = m_CustomsWarehousingDataProvider.GetStockRemoval(request.EntityIdentifier.EntityId);

                IStockRecordItemData stockRecordItemData = m_CustomsWarehousingDataProvider.GetStockItemById(stockRemovalData.StockItemId);
                // The item's StockRemovals are replaced by a one-element list, so the returned
                // item shows only the requested removal and none of its other removals.
                stockRecordItemData.StockRemovals = new List<IStockRemovalData> { stockRemovalData };

                // The provider record is copied into a StockItemData through InjectFrom, matching
                // properties by name, so the ToDto extension for IStockItemData can be used.
                IStockItemData stockItemData = new CustomsWarehousingServiceImpl.Model.StockItemData();

                // Convert to a GetStockItemResponse
                stockItemData.InjectFrom(stockRecordItemData);

                response.StockRecordItem = stockItemData.ToDto(m_DomainEntitiesProvider, m_LookupServerService);

                // StockNumber is copied straight from the provider record after mapping, which
                // overrides any value ToDto set.
                response.StockRecordItem.StockNumber = stockRecordItemData.StockNumber;

                return response;
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed, so the caller receives a response with
                // no StockRecordItem instead of a fault.
                Logger.Error(x => x.Message("Unexpected exception occurred Getting Stock Removal with ID [{0}]", request.EntityIdentifier.EntityId).Exception(ex));
                return new GetStockRemovalResponse();
            }
        }

        #endregion

        private GetExternalRemovalTranslatorNamesResponse GetExternalRemovalTranslatorNamesCore(GetExternalRemovalTranslatorNamesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get External Removal Translator Names"));
		
                // A null list of registered translators falls back to an empty list through ?. and
                // ??, so TranslatorNames is never null.
                var translators = m_ExternalRemovalTranslatorProvider.GetRegisteredTranslators();
                Logger.Debug(
                                    x => x.Message("Process complete. Returning list of translators names."));
                return new GetExternalRemovalTranslatorNamesResponse
                       {
                           TranslatorNames = translators?.ToList() ?? new List<string>()
                       };
        }


        /// <summary>
        /// Immutable pair holding a reset flag and the next assignable out-of-warehouse part
        /// number; both are set once through the constructor and have getters only.
        /// </summary>
        private class NextPartNumberMetaData
        {
            public bool HasPartNumberBeenReset { get; }
            public string NextAssignableOutOfWarehousePartNumber { get; }

            public NextPartNumberMetaData(bool hasPartNumberBeenReset, string nextAssignableOutOfWarehousePartNumber)
            {
                HasPartNumberBeenReset = hasPartNumberBeenReset;
                NextAssignableOutOfWarehousePartNumber = nextAssignableOutOfWarehousePartNumber;
            }
        }
        /// <summary>
        /// Pairs a credential with a user name. GetUserName returns this type, and callers pass
        /// UserName and Credential.UserId to the adjustment logic.
        /// </summary>
        internal class UserCredential
        {
            public ICredential Credential { get; set; }
            public string UserName { get; set; }
        }
    }
}
