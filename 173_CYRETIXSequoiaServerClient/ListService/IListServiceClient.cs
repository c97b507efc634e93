using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.ListService;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Client.ListService {
  /// <summary>
  /// A client service used to invoke a list service.
  /// </summary>
  public interface IListServiceClient:IServiceClient {
    /// <summary>
    /// Invokes a call to retrieve CRM list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a CRM list.</returns>
    GetCrmListResponse GetCrmList(GetCrmListRequest request);
    /// <summary>
    /// Invokes a call to retrieve NCTS profile list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a NCTS list.</returns>
    GetNctsListResponse GetNctsList(GetNctsListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Departments list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a DEP list.</returns>
    GetDepListResponse GetDepList(GetDepListRequest request);
    /// <summary>
    /// Invokes a call to retrieve ERT Goods On Hand list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing an ERT Goods On Hand list.</returns>
    GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request);
    /// <summary>
    /// Invokes a call to retrieve ERT Inventory list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing an ERT Inventory list.</returns>
    GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Text Message list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a Text Message list.</returns>
    GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Agent Inventory list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing an agent inventory list.</returns>
    GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Consolidation list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a consolidation list.</returns>
    GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Declaration list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a declaration list.</returns>
    GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Offline Entry list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing an offline entry list.</returns>
    GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Offline Import list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing an offline import list.</returns>
    GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Job list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a job list.</returns>
    GetJobListResponse GetJobList(GetJobListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Shipment list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a shipment list.</returns>
    GetShipmentListResponse GetShipmentList(GetShipmentListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Worksheet list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a worksheet list.</returns>
    GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request);
    /// <summary>
    /// Invokes a call to retrieve Cfsp Declaration list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a list of declaration batches.</returns>
    GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request);
    /// <summary>
    /// Invokes a call to retrieve stock detail incomplete list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a stock detail incomplete list.</returns>
    GetStockDetailIncompleteListResponse GetStockDetailIncompleteList(GetStockDetailIncompleteListRequest request);
    /// <summary>
    /// Invokes a call to retrieve stock removal exception list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a stock removal exception list.</returns>
    GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request);
    /// <summary>
    /// Invokes a call to retrieve the declarations awaiting acceptance list.
    /// </summary>
    /// <param name="listRequest">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a declarations awaiting acceptance list.</returns>
    GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(GetDeclarationsAwaitingAcceptanceListRequest listRequest);
    /// <summary>
    /// Invokes a call to retrieve purchase invoice list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a purchase invoice list.</returns>
    GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request);
    /// <summary>
    /// Invokes a call to remove an item from the cache.
    /// </summary>
    /// <param name="entityIdentifier">The entity identifier of the entity type.</param>
    /// <param name="recordIdentifier">The entity specific record identifier, of which the object type is determined from <paramref name="entityIdentifier"/>.</param>
    bool RemoveFromCache(IEntityIdentifier entityIdentifier, IRecordIdentifier recordIdentifier);
    /// <summary>
    /// Invokes a call to retrieve outstanding accrual list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a list of accruals.</returns>
    GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request);
    /// <summary>
    /// Invokes a call to retrieve outstanding sale list items.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a list of sales.</returns>
    GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request);
    /// <summary>
    /// Invokes a call to retrieve a list of sales invoices.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing sales invoice list.</returns>
    GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request);
    /// <summary>
    /// Invokes a call to retrieve a list of transfer batchs.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing list of transfer batchs found.</returns>
    GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request);
    /// <summary>
    /// Invokes a call to retrieve a list of external removal data.
    /// </summary>
    /// <param name="request">A service request wrapping the list search criteria.</param>
    /// <returns>A service response containing a list of external removal ids.</returns>
    GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request);
  }
}
