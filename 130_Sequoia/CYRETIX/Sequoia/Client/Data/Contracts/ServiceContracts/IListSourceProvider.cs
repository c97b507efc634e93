/*
 * Declares one fetch per client list, each taking an ISequoiaQuery and a polling flag and
 * returning a List of that list's row interface. Implementations decide how the query is sent and
 * how the flag changes the fetch; the interface fixes only the row type each list returns.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts
{
    /// <summary>
    /// Gives the client's lists, page by page from the list service, for a query.
    /// </summary>
    public interface IListSourceProvider
    {
        /// <summary>
        /// Every method has the same two parameters, so a caller can hold one query and flag and
        /// pass them to whichever list it shows.
        /// </summary>
        List<ICrmListItem> GetCrmList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<INctsListItem> GetNctsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IDepListItem> GetDepList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IErtsGoodsOnHandListItem> GetErtsGoodsOnHandList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IErtsInventoryListItem> GetErtsInventoryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<ITextMessageListItem> GetTextMessageList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IAgentInventoryListItem> GetAgentInventoryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IOfflineEntryListItem> GetOfflineEntryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IOfflineImportListItem> GetOfflineImportList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IShipmentListItem> GetShipmentList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IWorksheetListItem> GetWorksheetList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IDeclarationListItem> GetDeclarationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IConsolidationListItem> GetConsolidationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IJobListItem> GetJobList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<ICfspDeclarationListItem> GetCfspDeclarationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IStockDetailsIncompleteListItem> GetStockDetailsIncompleteList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        /// <summary>
        /// The rows are IStockRemovalListItem, which holds an ExceptionMessage per row; the method
        /// name and row type use different words, so search by the row type as well when changing
        /// this list.
        /// </summary>
        List<IStockRemovalListItem> GetStockRemovalExceptionsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        /// <summary>
        /// The method name says Declarations while the row type is
        /// IDeclarationAwaitingAcceptanceListItem; both names must be used when tracing this list.
        /// </summary>
        List<IDeclarationAwaitingAcceptanceListItem> GetDeclarationsAwaitingAcceptanceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IPurchaseInvoiceListItem> GetPurchaseInvoiceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IOutstandingAccrualsListItem> GetOutstandingAccrualsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<IOutstandingSalesListItem> GetOutstandingSalesList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<ISalesInvoiceListItem> GetSalesInvoiceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        List<ITransferBatchListItem> GetTransferBatchList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
        /// <summary>
        /// Each of the many methods in this interface must be implemented by any provider, so
        /// adding a list means adding a method here and in every implementation.
        /// </summary>
        List<IExternalRemovalDataListItem> GetExternalRemovalDataList(ISequoiaQuery sequoiaQuery, bool isPollingQuery);
    }
}
