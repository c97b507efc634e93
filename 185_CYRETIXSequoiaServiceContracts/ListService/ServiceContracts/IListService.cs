/*
 * Defines the WCF service contract through which clients request lists of records. Each operation
 * takes one request data contract and returns its matching response type. Every operation is
 * request-reply. RemoveFromCache is the only operation whose name does not describe fetching a
 * list.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

    /// <summary>
    /// ServiceContract exposes the interface to WCF, and the contract name defaults to the
    /// interface name, so renaming the interface changes what existing clients bind to.
    /// </summary>
    [ServiceContract]
    public interface IListService
    {
        /// <summary>
        /// IsOneWay = false, which is also the WCF default, makes the caller wait for the response
        /// or a fault; every operation below repeats it.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCrmListResponse GetCrmList(GetCrmListRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsListResponse GetNctsList(GetNctsListRequest request);

        [OperationContract(IsOneWay = false)]
        GetDepListResponse GetDepList(GetDepListRequest request);

        [OperationContract(IsOneWay = false)]
        GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request);

        [OperationContract(IsOneWay = false)]
        GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request);

        [OperationContract(IsOneWay = false)]
        GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request);

        [OperationContract(IsOneWay = false)]
        GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request);

        [OperationContract(IsOneWay = false)]
        GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request);

        [OperationContract(IsOneWay = false)]
        GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request);

        [OperationContract(IsOneWay = false)]
        GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request);

        [OperationContract(IsOneWay = false)]
        GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobListResponse GetJobList(GetJobListRequest request);

        [OperationContract(IsOneWay = false)]
        GetShipmentListResponse GetShipmentList(GetShipmentListRequest request);

        [OperationContract(IsOneWay = false)]
        GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request);

        [OperationContract(IsOneWay = false)]
        GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request);

        /// <summary>
        /// The wire operation name comes from the method name, which says Details while its request
        /// and response types say Detail, and renaming it changes the operation clients call.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetStockDetailIncompleteListResponse GetStockDetailsIncompleteList(GetStockDetailIncompleteListRequest request);

        [OperationContract(IsOneWay = false)]
        GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request);

        /// <summary>
        /// In WCF's default wrapped messages the parameter name becomes an element in the request
        /// body, so renaming listRequest alters the message that clients send.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(GetDeclarationsAwaitingAcceptanceListRequest listRequest);

        [OperationContract(IsOneWay = false)]
        RemoveFromCacheResponse RemoveFromCache(RemoveFromCacheRequest request);

        [OperationContract(IsOneWay = false)]
        GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request);

        [OperationContract(IsOneWay = false)]
        GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request);

        [OperationContract(IsOneWay = false)]
        GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request);

        [OperationContract(IsOneWay = false)]
        GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request);

        [OperationContract(IsOneWay = false)]
        GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request);

        /// <summary>
        /// WCF matches operations by name, not by their position in the interface, so new
        /// operations may be added anywhere.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request);
    }
}
