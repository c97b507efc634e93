/*
 * Handles the service requests for available stock items, for creating stock removals and for
 * imported external removal rows. Each handler is a thin layer: it logs, hands the work to the
 * data provider or a helper class, and maps the result to a response contract. CreateStockRemovals
 * sends one notification per affected stock item after the removals exist.
 * ProcessImportedRemovalRows queues its work and returns at once. The hold toggle reads a single
 * row, checks it, flips it and writes it back. The handlers share only injected fields such as the
 * data provider, the lookup services, the entity provider and m_Credential.
 */
#region AddRefs

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns;
#endregion

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    /// <summary>
    /// Implementation of the Customs Warehousing Service. Because this class doesn't maintain state, we don't need any kind of session
    /// or any kind of concurrency.
    /// </summary>
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        [ValidateMethodArgumentsAttribute(HttpRequestRequired = true, RequestResponseLogging = true)]
        [ProvideRequestUsernameAttribute()]
        public GetAvailableStockItemsResponse GetAvailableStockItems(GetAvailableStockItemsRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get available stock items for Product Code: [{0}]", request.ProductCode)));
            // Depositor and Site are dereferenced directly, so both must be set in the request.
            // Only their EntityId values reach the query.
            var stockItems = m_CustomsWarehousingDataProvider.GetAvailableStockItems(request.ProductCode, request.Depositor.EntityId,
                                                                                     request.Site.EntityId);
            // The mapper is given the lookup services, the data provider and the client factory,
            // so mapping an item may query them rather than only copy fields.
            var mapper = new StockRecordItemDataMapper(m_LookupServerService, m_LookupService, m_CustomsWarehousingDataProvider, m_ServiceClientFactory, m_DomainEntitiesProvider);
            // A null result from the provider becomes an empty list, so StockItems in the response
            // is never null. Items keep the order the provider returned them in.
            return new GetAvailableStockItemsResponse() { StockItems = stockItems?.Select((stockRecordItemData) => mapper.MapToStockRecordItemDto(stockRecordItemData)).ToList() ?? new List<StockRecordItemDto>() }; 
        }

        [ValidateMethodArgumentsAttribute(HttpRequestRequired = true, RequestResponseLogging = true)]
        [ProvideRequestUsernameAttribute()]
        public CreateStockRemovalsResponse CreateStockRemovals(CreateStockRemovalsRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to CreateStockRemovals for [{0}] removal records", request.RemovalsToCreate.Count)));
            // The request mapper builds a domain ICreateRemovals using the entity provider. The
            // removals are created in the next step, which is given the stored m_Credential.
            ICreateRemovals removals = new CreateStockRemovalsRequestMapper().MapRemovalsRequest(request, m_DomainEntitiesProvider);
            var result = new CreateStockRemovalsImpl(m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider, m_LookupService, UserServiceClient).CreateStockRemovals(removals, m_Credential);

            // Notifications are sent only after every removal has been created, one per created
            // removal. Two removals against the same stock item therefore produce two messages for
            // the same identifier.
            foreach ( ICreatedStockRemoval item in result )
            {
                // The identifier is typed as IStockRecordItem and built from the stock item's Id,
                // so the "stockItemUpdated" message points at the item, not at the removal.
                IEntityIdentifier entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecordItem>(item.StockRecordItem.Id);
                this.PublishMessageAsync("stockItemUpdated", entityId);
            }

            Logger.Debug(x => x.Message("Process complete. Returning CreateStockRemovalsResponse with StockItem and associated removals."));
            // Each response entry pairs a stock item with its removal, in result order, both
            // converted with ToDto.
            return new CreateStockRemovalsResponse() { CreatedStockRemovalsItemResponses = result.Select(x => new CreateStockRemovalsItemResponse() {  StockItem = x.StockRecordItem.ToDto(), StockRemoval = x.StockRemoval.ToDto()  }).ToList()};
        }

        [ValidateMethodArgumentsAttribute(HttpRequestRequired = true, RequestResponseLogging = true)]
        [ProvideRequestUsernameAttribute()]
        public ProcessImportedRemovalRowsResponse ProcessImportedRemovalRows(ProcessImportedRemovalRowsRequest request)
        {
            Logger.Debug(x => x.Message("Request to ProcessImportedRemovalRows initiated"));
            // This must be read here on the request thread. OperationContext.Current belongs to
            // the running WCF operation and is not available inside the thread-pool callback, so
            // the credential is captured now and closed over.
            var credential = this.GetCredentialFromOperationContext(OperationContext.Current);
            // The queued lambda captures request and credential. The empty response is returned
            // before it runs, so the caller learns nothing about whether the processing succeeded.
            m_ThreadPoolWrapper.QueueUserWorkItem(new Action<object>(x =>
                                                                         {
                                                                             // Only the EntityId of each identifier is passed on.
                                                                             // The list is built when the work item runs, from
                                                                             // the captured request.
                                                                             m_SdfRemovalRowProcessor.ProcessImportedRemovalRows(
                                                                                 request.ExternalRemovalRowIdentifiers.Select(
                                                                                     y => y.EntityId).ToList(),
                                                                                 credential);
                                                                         }));
            return new ProcessImportedRemovalRowsResponse();
        }

        [ValidateMethodArgumentsAttribute(HttpRequestRequired = true, RequestResponseLogging = true)]
        [ProvideRequestUsernameAttribute()]
        public ToggleImportedRemovalRowHoldStatusResponse ToggleImportedRemovalRowHoldStatus(
            ToggleImportedRemovalRowHoldStatusRequest request)
        {
            // The DTO identifier is converted to a domain identifier, and its Id is the key used
            // for the read and the log messages.
            var identifierOfRowToToggle = EntityIdentifierDtoMapper.ToDomain(request.RowIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("A request has been received to ToggleImportedRemovalRowHoldStatus for ID: [{0}]", identifierOfRowToToggle.Id)));
            var rowtoUpdate = m_CustomsWarehousingDataProvider.GetExternalRemovalRowData(identifierOfRowToToggle.Id);
            // A missing row is logged as an error but answered with the same empty response as a
            // successful toggle, so the caller cannot tell the two apart.
            if (rowtoUpdate == null)
            {
                Logger.Error(x => x.Message(string.Format("Unable to ToggleImportedRemovalRowHoldStatus for ID:[{0}] because it does not exist", identifierOfRowToToggle.Id)));
                return new ToggleImportedRemovalRowHoldStatusResponse();
            }

            // A row whose StateId equals any of these three fixed identifiers is refused with an
            // ImportedRemovalRowHasAlreadyBeenProcessedFault before anything changes. Every other
            // state may be toggled.
            if (rowtoUpdate.StateId == Guid.Parse("2FD5A1A3-5AFE-4088-B33C-959F283E98E3")
                || rowtoUpdate.StateId == Guid.Parse("9EA69E48-325F-4736-9EC7-207A72474FA5")
                || rowtoUpdate.StateId == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857"))
            {
                Logger.Debug(x => x.Message(string.Format("Unable to toggle Hold Status of a row which has a StateID of {0}", rowtoUpdate.StateId)));
                throw new FaultException<ImportedRemovalRowHasAlreadyBeenProcessedFault>(new ImportedRemovalRowHasAlreadyBeenProcessedFault(), "Unable to toggle hold on a row which has already been Processed/Deleted");
            }

            // The flag is toggled rather than set, so two identical requests cancel out: a row off
            // hold goes on hold, then off again.
            rowtoUpdate.IsOnHold = !rowtoUpdate.IsOnHold;
            // DateTime.Now records the server's local time, not UTC.
            rowtoUpdate.ModifiedOn = DateTime.Now;
            ICredential credential = this.GetCredentialFromOperationContext(OperationContext.Current);
            // If no credential is found, the row is still saved, with a null ModifiedBy.
            rowtoUpdate.ModifiedBy = credential?.UserId;
            Logger.Debug(x => x.Message(string.Format("Invoking DataProvider to UpdateExternalRemovalRowData for row with ID: [{0}]", rowtoUpdate.ExternalRemovalRowId)));
            m_CustomsWarehousingDataProvider.UpdateExternalRemovalRowData(rowtoUpdate);
            return new ToggleImportedRemovalRowHoldStatusResponse();
        }

        [ValidateMethodArgumentsAttribute(HttpRequestRequired = true, RequestResponseLogging = true)]
        [ProvideRequestUsernameAttribute()]
        public DeleteExternalRemovalDataResponse DeleteExternalRemovalData(DeleteExternalRemovalDataRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to delete External Removal Data with Header ID [{0}]", request.ExternalRemovalDataHeaderIdentifier.EntityId)));
            // The class name is qualified so that it refers to the class in
            // CustomsWarehousingServiceImpl, not to the ExternalRemovalDataImpl namespace that
            // sits beside it. This handler uses the stored m_Credential, not the operation-context
            // credential that the hold toggle reads.
            new CustomsWarehousingServiceImpl.ExternalRemovalDataImpl(m_CustomsWarehousingDataProvider,m_Credential, m_LookupService).DeleteExternalRemovalData(request.ExternalRemovalDataHeaderIdentifier.EntityId);
            return new DeleteExternalRemovalDataResponse();
        }
    }
}
