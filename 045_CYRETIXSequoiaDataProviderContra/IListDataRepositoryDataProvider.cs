using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// List Data Repository Data Provider
    /// </summary>
    public interface IListDataRepositoryDataProvider
    {
        /// <summary>
        /// Get CRM List
        /// </summary>
        /// <returns>CRM List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetCrmListResponse GetCrmList(GetCrmListRequest request);

        /// <summary>
        /// Get NCTS List
        /// </summary>
        /// <returns>NCTS List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetNctsListResponse GetNctsList(GetNctsListRequest request);

        /// <summary>
        /// Get DEP List
        /// </summary>
        /// <returns>DEP List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetDepListResponse GetDepList(GetDepListRequest request);        

        /// <summary>
        /// Get ERTS Goods On Hand List
        /// </summary>
        /// <returns>ERTS Goods On Hand List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request);
        
        /// <summary>
        /// Get ERTS Inventory List
        /// </summary>
        /// <returns>ERTS Inventory List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request);

        /// <summary>
        /// Get Text Message List
        /// </summary>
        /// <returns>Text Message List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request);

        /// <summary>
        /// Get Agent Inventory List
        /// </summary>
        /// <returns>Agent Inventory List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request);

        /// <summary>
        /// Get Consolidation List
        /// </summary>
        /// <returns>Consolidation List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request);

        /// <summary>
        /// Get Declaration List
        /// </summary>
        /// <returns>Declaration List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request);

        /// <summary>
        /// Get Offline Entry List
        /// </summary>
        /// <returns>Offline entry List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request);

        /// <summary>
        /// Get Offline Import List
        /// </summary>
        /// <returns>Offline Import List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request);

        /// <summary>
        /// Get Job List
        /// </summary>
        /// <returns>Job List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetJobListResponse GetJobList(GetJobListRequest request);
        
        /// <summary>
        /// Get Shipment List
        /// </summary>
        /// <returns>Shipment List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetShipmentListResponse GetShipmentList(GetShipmentListRequest request);

        /// <summary>
        /// Get Worksheet List
        /// </summary>
        /// <returns>Worksheet List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request);

        /// <summary>
        /// Get CFSP Declaration List
        /// </summary>
        /// <returns>CFSP Declaration List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request);
        
        /// <summary>
        /// Get Stock Detail Incomplete List
        /// </summary>
        /// <returns>Stock Detail Incomplete List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetStockDetailIncompleteListResponse GetStockDetailsIncompleteList(GetStockDetailIncompleteListRequest request);

        /// <summary>
        /// Get Stock Removal Exception List
        /// </summary>
        /// <returns>Stock Removal Exception List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request);

        /// <summary>
        /// Get Declarations Awaiting Acceptance List
        /// </summary>
        /// <returns>Declarations Awaiting Acceptance List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(
            GetDeclarationsAwaitingAcceptanceListRequest request);

        /// <summary>
        /// Get Purchase Invoice List
        /// </summary>
        /// <param name="request">Get Purchase Invoice List Request</param>
        /// <returns>Get Purchase Invoice List Response</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request);

        /// <summary>
        /// Get Outstanding Accrual List
        /// </summary>
        /// <param name="request">Get Outstanding Accrual List Request</param>
        /// <returns>Get Outstanding Accrual List Response</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request);

        /// <summary>
        /// Get Outstanding Sale List
        /// </summary>
        /// <param name="request">Get Outstanding Sale List Request</param>
        /// <returns>List Response</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request);

        /// <summary>
        /// Get Sales Invoice List
        /// </summary>
        /// <returns>Sales Invoice List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request);

        /// <summary>
        /// Get Transfer Batch List
        /// </summary>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request);

        /// <summary>
        /// Get External Removal Data List
        /// </summary>
        /// <returns>External Removal Data List</returns>
        /// <exception cref="System.NullReferenceException">The Message Of Exception When The Message Payload Is Null
        /// Or The Event Queue Is Disposed</exception>
        /// <exception cref="ExceptionContainer">The Final Exception Thrown When A Series Of Exceptions Have Occurred</exception>
        /// <exception cref="ThreadInterruptedException">The Thread Has Been Interrupted</exception>
        GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request);
    }
}
