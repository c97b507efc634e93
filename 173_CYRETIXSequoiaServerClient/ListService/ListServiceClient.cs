/*
 * Pass-through client for the remote IListService, which returns list data for many record kinds
 * such as CRM, NCTS, jobs, invoices and stock. Nearly every method opens a disposable
 * ServiceClientWrapper, forwards the caller's request unchanged to the matching channel operation
 * and returns the response as received. Nothing is mapped, cached or null-checked on this side.
 * Each call uses its own wrapper, so calls on one instance share no connection state.
 * RemoveFromCache differs: it builds its request from a domain identifier and a record's runtime
 * type, and returns only the server's removed flag.
 */
namespace CYRETIX.Sequoia.Server.Client.ListService
{
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

    public class ListServiceClient : ServiceClient<IListService>, IListServiceClient
    {
        /// <summary>
        /// Static, so one logger serves every instance, named after the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ListServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new ListServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// The return inside the using captures the response before the wrapper is disposed, so the
        /// caller receives it after the wrapper has been released.
        /// </summary>
        public GetCrmListResponse GetCrmList(GetCrmListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetCrmList(request);
            }
        }

        public GetNctsListResponse GetNctsList(GetNctsListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetNctsList(request);
            }
        }

        public GetDepListResponse GetDepList(GetDepListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetDepList(request);
            }
        }

        public GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetErtsInventoryList(request);
            }
        }

        public GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetErtsGoodsOnHandList(request);
            }
        }

        public GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetTextMessageList(request);
            }
        }

        public GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetAgentInventoryList(request);
            }
        }

        public GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetConsolidationList(request);
            }
        }

        public GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetDeclarationList(request);
            }
        }

        public GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetOfflineEntryList(request);
            }
        }

        public GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetOfflineImportList(request);
            }
        }

        public GetJobListResponse GetJobList(GetJobListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetJobList(request);
            }
        }

        public GetShipmentListResponse GetShipmentList(GetShipmentListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetShipmentList(request);
            }
        }

        public GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetWorksheetList(request);
            }
        }

        public GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetCfspDeclarationList(request);
            }
        }

        /// <summary>
        /// The channel operation is spelled GetStockDetailsIncompleteList, unlike this method.
        /// Renaming either side must keep the contract's own spelling.
        /// </summary>
        public GetStockDetailIncompleteListResponse GetStockDetailIncompleteList(GetStockDetailIncompleteListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetStockDetailsIncompleteList(request);
            }
        }

        public GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetStockRemovalExceptionList(request);
            }
        }

        /// <summary>
        /// Only the parameter name differs from its neighbours; the request is still forwarded
        /// untouched.
        /// </summary>
        public GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(GetDeclarationsAwaitingAcceptanceListRequest listRequest)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetDeclarationsAwaitingAcceptanceList(listRequest);
            }
        }

        public GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetPurchaseInvoiceList(request);
            }
        }

        /// <summary>
        /// The list is identified by the assembly-qualified name of recordIdentifier's runtime
        /// class, not of IRecordIdentifier. Two record classes therefore address two different
        /// cached lists. A null recordIdentifier throws NullReferenceException at GetType before
        /// any call is made.
        /// </summary>
        public bool RemoveFromCache(IEntityIdentifier entityIdentifier, IRecordIdentifier recordIdentifier)
        {
            using (ServiceClientWrapper<IListService> servicesClient = GetDisposableProxy())
            {
                var request = new RemoveFromCacheRequest
                {
                    EntityIdentifier = entityIdentifier.ToDto(),
                    ListDtoAssemblyQualifiedName = recordIdentifier.GetType().AssemblyQualifiedName
                };

                // The response is dereferenced for RecordRemoved without a null check, and the
                // rest of the response is discarded.
                RemoveFromCacheResponse response = servicesClient.Channel.RemoveFromCache(request);

                return response.RecordRemoved;
            }
        }

        public GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetOutstandingAccrualList(request);
            }
        }

        public GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetSalesInvoiceList(request);
            }
        }

        public GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetOutstandingSaleList(request);
            }
        }

        public GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetTransferBatchList(request);
            }
        }

        /// <summary>
        /// A new list follows the same shape: request type, response type and channel operation
        /// must all exist on IListService, because this class adds nothing between them.
        /// </summary>
        public GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request)
        {
            using (var servicesClient = GetDisposableProxy())
            {
                return servicesClient.Channel.GetExternalRemovalDataList(request);
            }
        }
    }
}
