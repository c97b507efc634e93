/*
 * Loads paged record lists from a list service and returns them as de-duplicated local list items.
 * Each public method checks the query and builds a typed request that carries the query value and
 * the polling flag. It then hands the generic GetList helper the service call and lambdas that
 * read the page's items, last-page flag and page number. GetList pages through the service,
 * retrying each page call up to ten times, and copies every returned object into a new local item.
 * It then drops repeats by PrimaryKey before casting to the contract interface.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using Contracts.Domain;
    using Contracts.Domain.ListItems;
    using Omu.ValueInjecter;
    using Contracts.ServiceContracts;
    using Server.Client.ListService;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using Domain;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto;
    using IRecordIdentifier = CYRETIX.Sequoia.Client.Data.Contracts.Domain.IRecordIdentifier;

    public class ListSourceProvider : IListSourceProvider
    {
        #region Fields

        #region private


        #endregion

        #endregion

        #region Properties

        #region private

        /// <summary>
        /// The one service client shared by every list call; GetList passes it into the call
        /// expression as the first argument rather than each lambda capturing it.
        /// </summary>
        private readonly IListServiceClient m_ServiceClient;

        #endregion

		#endregion

		#region Public Methods and Operators

        #region public

        /// <summary>
        /// Stores the client as given; every later list call goes through it.
        /// </summary>
        public ListSourceProvider(IListServiceClient serviceClient)
        {
            this.m_ServiceClient = serviceClient;
        }

        /// <summary>
        /// The same pattern as every public method below: the null check must run here because the
        /// request is built from sequoiaQuery.QueryValue before GetList is entered. isPollingQuery
        /// travels to the server only as CheckRecentChangeCacheOnly, and a null CrmList page
        /// becomes an empty list instead of failing.
        /// </summary>
        public List<ICrmListItem> GetCrmList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<ICrmListItem, CrmListItem, GetCrmListResponse, GetCrmListRequest>                    ("crmListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetCrmList(request), response => response.CrmList == null ? new List<object>() : response.CrmList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetCrmListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

		/// <summary>
		/// Calls GetNctsList and reads NctsList from each page, mapping entries into NctsListItem.
		/// </summary>
		public List<INctsListItem> GetNctsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<INctsListItem, NctsListItem, GetNctsListResponse, GetNctsListRequest>                    ("nctsListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetNctsList(request), response => response.NctsList == null ? new List<object>() : response.NctsList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetNctsListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

		/// <summary>
		/// Calls GetDepList and reads DepList from each page, mapping entries into DepListItem.
		/// </summary>
		public List<IDepListItem> GetDepList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
		{
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<IDepListItem, DepListItem, GetDepListResponse, GetDepListRequest>                    ("depListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetDepList(request), response => response.DepList == null ? new List<object>() : response.DepList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetDepListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
		}

		/// <summary>
		/// Calls GetErtsGoodsOnHandList and reads ErtsGoodsOnHandList, mapping entries into
		/// ErtsGoodsOnHandListItem.
		/// </summary>
		public List<IErtsGoodsOnHandListItem> GetErtsGoodsOnHandList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<IErtsGoodsOnHandListItem, ErtsGoodsOnHandListItem, GetErtsGoodsOnHandListResponse, GetErtsGoodsOnHandListRequest>                    ("ertsGoodsOnHandListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetErtsGoodsOnHandList(request), response => response.ErtsGoodsOnHandList == null ? new List<object>() : response.ErtsGoodsOnHandList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetErtsGoodsOnHandListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

        /// <summary>
        /// Calls GetErtsInventoryList and reads ErtsInventoryList, mapping entries into
        /// ErtsInventoryListItem.
        /// </summary>
        public List<IErtsInventoryListItem> GetErtsInventoryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<IErtsInventoryListItem, ErtsInventoryListItem, GetErtsInventoryListResponse, GetErtsInventoryListRequest>                    ("ertsInventoryListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetErtsInventoryList(request), response => response.ErtsInventoryList == null ? new List<object>() : response.ErtsInventoryList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetErtsInventoryListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

        /// <summary>
        /// Calls GetTextMessageList and reads TextMessageList, mapping entries into
        /// TextMessageListItem.
        /// </summary>
        public List<ITextMessageListItem> GetTextMessageList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<ITextMessageListItem, TextMessageListItem, GetTextMessageListResponse, GetTextMessageListRequest>                    ("textMessageListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetTextMessageList(request), response => response.TextMessageList == null ? new List<object>() : response.TextMessageList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetTextMessageListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

        /// <summary>
        /// Calls GetAgentInventoryList and reads AgentInventoryList, mapping entries into
        /// AgentInventoryListItem.
        /// </summary>
        public List<IAgentInventoryListItem> GetAgentInventoryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");
            return GetList<IAgentInventoryListItem, AgentInventoryListItem, GetAgentInventoryListResponse, GetAgentInventoryListRequest>                    ("agentInventoryListItem",sequoiaQuery, (serviceClient, request) => serviceClient.GetAgentInventoryList(request), response => response.AgentInventoryList == null ? new List<object>() : response.AgentInventoryList.Cast<object>().ToList(), response => response.IsLastPage, response => response.CurrentPageNumber,
									new GetAgentInventoryListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

        /// <summary>
        /// Calls GetOfflineEntryList and reads OfflineEntryList, mapping entries into
        /// OfflineEntryListItem; the first argument is only a label for log lines.
        /// </summary>
        public List<IOfflineEntryListItem> GetOfflineEntryList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IOfflineEntryListItem, OfflineEntryListItem, GetOfflineEntryListResponse, GetOfflineEntryListRequest>(
                "offLineEntryListItem",
                sequoiaQuery, 
                (serviceClient, request) => serviceClient.GetOfflineEntryList(request),
                response => response.OfflineEntryList == null ? new List<object>() : response.OfflineEntryList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetOfflineEntryListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetOfflineImportList and reads OfflineImportList, mapping entries into
        /// OfflineImportListItem.
        /// </summary>
        public List<IOfflineImportListItem> GetOfflineImportList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IOfflineImportListItem, OfflineImportListItem, GetOfflineImportListResponse, GetOfflineImportListRequest>(
                "offLineImportListItem", 
                sequoiaQuery, 
                (serviceClient, request) => serviceClient.GetOfflineImportList(request),
                response => response.OfflineImportList == null ? new List<object>() : response.OfflineImportList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
		new GetOfflineImportListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery });
        }

        /// <summary>
        /// Calls GetShipmentList and reads ShipmentList, mapping entries into ShipmentListItem.
        /// </summary>
        public List<IShipmentListItem> GetShipmentList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IShipmentListItem, ShipmentListItem, GetShipmentListResponse, GetShipmentListRequest>(
                "shipmentListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetShipmentList(request),
                response => response.ShipmentList == null ? new List<object>() : response.ShipmentList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetShipmentListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetWorksheetList and reads WorksheetList, mapping entries into WorksheetListItem.
        /// </summary>
        public List<IWorksheetListItem> GetWorksheetList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IWorksheetListItem, WorksheetListItem, GetWorksheetListResponse, GetWorksheetListRequest>(
                "WorksheetListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetWorksheetList(request),
                response => response.WorksheetList == null ? new List<object>() : response.WorksheetList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetWorksheetListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetDeclarationList and reads DeclarationList, mapping entries into
        /// DeclarationListItem.
        /// </summary>
        public List<IDeclarationListItem> GetDeclarationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IDeclarationListItem, DeclarationListItem, GetDeclarationListResponse, GetDeclarationListRequest>(
                "declarationListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetDeclarationList(request),
                response => response.DeclarationList == null ? new List<object>() : response.DeclarationList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetDeclarationListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetConsolidationList and reads ConsolidationList, mapping entries into
        /// ConsolidationListItem.
        /// </summary>
        public List<IConsolidationListItem> GetConsolidationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IConsolidationListItem, ConsolidationListItem, GetConsolidationListResponse, GetConsolidationListRequest>(
                "consolidationListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetConsolidationList(request),
                response => response.ConsolidationList == null ? new List<object>() : response.ConsolidationList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetConsolidationListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetJobList and reads JobList, mapping entries into JobListItem.
        /// </summary>
        public List<IJobListItem> GetJobList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IJobListItem, JobListItem, GetJobListResponse, GetJobListRequest>(
                "jobListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetJobList(request),
                response => response.JobList == null ? new List<object>() : response.JobList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetJobListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }


		/// <summary>
		/// Calls GetCfspDeclarationList and reads CfspDeclarationList, mapping entries into
		/// CfspDeclarationListItem.
		/// </summary>
		public List<ICfspDeclarationListItem> GetCfspDeclarationList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
		{
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<ICfspDeclarationListItem, CfspDeclarationListItem, GetCfspDeclarationListResponse, GetCfspDeclarationListRequest>(
				"cfspDeclarationListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetCfspDeclarationList(request),
				response => response.CfspDeclarationList == null ? new List<object>() : response.CfspDeclarationList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetCfspDeclarationListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
		}

        /// <summary>
        /// Here the names do not line up: the service method is GetStockDetailIncompleteList
        /// (singular "Detail"), and the items come from the response property IncompleteStockList.
        /// </summary>
        public List<IStockDetailsIncompleteListItem> GetStockDetailsIncompleteList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IStockDetailsIncompleteListItem, StockDetailsIncompleteListItem,
                GetStockDetailIncompleteListResponse, GetStockDetailIncompleteListRequest>(
                    "stockDetailsIncompleteListItem",
                    sequoiaQuery,
                    (serviceClient, request) => serviceClient.GetStockDetailIncompleteList(request),
                    response => response.IncompleteStockList == null ? new List<object>() : response.IncompleteStockList.Cast<object>().ToList(),
                    response => response.IsLastPage,
                    response => response.CurrentPageNumber,
					new GetStockDetailIncompleteListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
				);
        }


	    /// <summary>
	    /// The service method is GetStockRemovalExceptionList, but the items are read from
	    /// StockRemovalList and mapped into StockRemovalListItem.
	    /// </summary>
	    public List<IStockRemovalListItem> GetStockRemovalExceptionsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
            Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

            return GetList<IStockRemovalListItem, StockRemovalListItem, GetStockRemovalExceptionListResponse, GetStockRemovalExceptionListRequest>(
                "stockRemovalExceptionsListItem",
                sequoiaQuery,
                (serviceClient, request) => serviceClient.GetStockRemovalExceptionList(request),
                response => response.StockRemovalList == null ? new List<object>() : response.StockRemovalList.Cast<object>().ToList(),
                response => response.IsLastPage,
                response => response.CurrentPageNumber,
				new GetStockRemovalExceptionListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);

	    }

		/// <summary>
		/// Calls GetDeclarationsAwaitingAcceptanceList and reads
		/// DeclarationsAwaitingAcceptanceList, mapping entries into
		/// DeclarationAwaitingAcceptanceListItem.
		/// </summary>
		public List<IDeclarationAwaitingAcceptanceListItem> GetDeclarationsAwaitingAcceptanceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
		{
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<IDeclarationAwaitingAcceptanceListItem, DeclarationAwaitingAcceptanceListItem, GetDeclarationsAwaitingAcceptanceListResponse, GetDeclarationsAwaitingAcceptanceListRequest>(
				"declarationsAwaitingAcceptanceListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetDeclarationsAwaitingAcceptanceList(request),
				response => response.DeclarationsAwaitingAcceptanceList == null ? new List<object>() : response.DeclarationsAwaitingAcceptanceList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetDeclarationsAwaitingAcceptanceListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
		}

        /// <summary>
        /// Calls GetPurchaseInvoiceList and reads PurchaseInvoiceList, mapping entries into
        /// PurchaseInvoiceListItem.
        /// </summary>
        public List<IPurchaseInvoiceListItem> GetPurchaseInvoiceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
		{
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<IPurchaseInvoiceListItem, PurchaseInvoiceListItem, GetPurchaseInvoiceListResponse, GetPurchaseInvoiceListRequest>(
				"purchaseInvoiceListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetPurchaseInvoiceList(request),
				response => response.PurchaseInvoiceList == null ? new List<object>() : response.PurchaseInvoiceList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetPurchaseInvoiceListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
		}

		/// <summary>
		/// The service method and request use the singular "Accrual" (GetOutstandingAccrualList),
		/// while the local types use "Accruals".
		/// </summary>
		public List<IOutstandingAccrualsListItem> GetOutstandingAccrualsList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
		{
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<IOutstandingAccrualsListItem, OutstandingAccrualsListItem, GetOutstandingAccrualListResponse, GetOutstandingAccrualListRequest>(
				"outstandingAccrualsList",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetOutstandingAccrualList(request),
				response => response.OutstandingAccrualList == null ? new List<object>() : response.OutstandingAccrualList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetOutstandingAccrualListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
		}

        /// <summary>
        /// The service method is GetOutstandingSaleList, but the response property read is
        /// OutstandingSalesList.
        /// </summary>
        public List<IOutstandingSalesListItem> GetOutstandingSalesList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<IOutstandingSalesListItem, OutstandingSalesListItem, GetOutstandingSaleListResponse, GetOutstandingSaleListRequest>(
				"outstandingSalesListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetOutstandingSaleList(request),
				response => response.OutstandingSalesList == null ? new List<object>() : response.OutstandingSalesList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetOutstandingSaleListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }
        
        /// <summary>
        /// Calls GetSalesInvoiceList and reads SalesInvoiceList, mapping entries into
        /// SalesInvoiceListItem.
        /// </summary>
        public List<ISalesInvoiceListItem> GetSalesInvoiceList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<ISalesInvoiceListItem, SalesInvoiceListItem, GetSalesInvoiceListResponse, GetSalesInvoiceListRequest>(
				"salesInvoiceListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetSalesInvoiceList(request),
				response => response.SalesInvoiceList == null ? new List<object>() : response.SalesInvoiceList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetSalesInvoiceListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetTransferBatchList and reads TransferBatchList, mapping entries into
        /// TransferBatchListItem.
        /// </summary>
        public List<ITransferBatchListItem> GetTransferBatchList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<ITransferBatchListItem, TransferBatchListItem, GetTransferBatchListResponse, GetTransferBatchListRequest>(
				"transferBatchListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetTransferBatchList(request),
				response => response.TransferBatchList == null ? new List<object>() : response.TransferBatchList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetTransferBatchListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }

        /// <summary>
        /// Calls GetExternalRemovalDataList and reads ExternalRemovalDataList, mapping entries into
        /// ExternalRemovalDataListItem.
        /// </summary>
        public List<IExternalRemovalDataListItem> GetExternalRemovalDataList(ISequoiaQuery sequoiaQuery, bool isPollingQuery)
        {
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			return GetList<IExternalRemovalDataListItem, ExternalRemovalDataListItem, GetExternalRemovalDataListResponse, GetExternalRemovalDataListRequest>(
				"externalRemovalDataListItem",
				sequoiaQuery,
				(serviceClient, request) => serviceClient.GetExternalRemovalDataList(request),
				response => response.ExternalRemovalDataList == null ? new List<object>() : response.ExternalRemovalDataList.Cast<object>().ToList(),
				response => response.IsLastPage,
				response => response.CurrentPageNumber,
				new GetExternalRemovalDataListRequest { SequoiaQuery = new FilterCriteriaDto { QueryValue = sequoiaQuery.QueryValue }, CheckRecentChangeCacheOnly = isPollingQuery }
			);
        }
		#endregion

		#region private

		/// <summary>
		/// Shared paging engine. TLocalImpl must have a parameterless constructor, implement the
		/// contract, and expose PrimaryKey. TRequest must have a settable int PageNumber property,
		/// because it is found by name at run time. The one request instance is reused and changed
		/// for every page and every retry.
		/// </summary>
		private List<TLocalContract> GetList<TLocalContract, TLocalImpl, TResponse, TRequest>(
            string debugName,
            ISequoiaQuery sequoiaQuery,
            System.Linq.Expressions.Expression<Func<IListServiceClient, TRequest, TResponse>> getListExp,
            System.Linq.Expressions.Expression<Func<TResponse, IList<object>>> resultListExp,
            System.Linq.Expressions.Expression<Func<TResponse, bool>> isLastPageExp,
            System.Linq.Expressions.Expression<Func<TResponse, int>> processedPageExp,
            TRequest request)
            where TLocalImpl : class, TLocalContract, IRecordIdentifier, new()
		{
			// Checked again because the log lines below read sequoiaQuery.QueryValue.
			Check.ArgumentNotNull(sequoiaQuery, "sequoiaQuery");

			try
			{
				Logger.DebugFormat("Retrieving a list of {0} for QueryValue:[{1}]", debugName, sequoiaQuery.QueryValue);

                var getList = getListExp.Compile();

				List<TLocalImpl> resultList = new List<TLocalImpl>();
				// Paging starts at page 0; later values come from the server's reported page
				// number, not from a local counter.
				int pageNumber = 0;
				bool isLastPage = false;

				// Stops only when a response reports IsLastPage true, so a response that never
				// does keeps the loop requesting pages.
				while (!isLastPage)
				{
				    // Sets PageNumber by reflection because TRequest has no constraint that
				    // exposes it. If the type lacks that property, GetProperty returns null and
				    // this line throws, which the outer catch logs and rethrows.
				    request.GetType().GetProperty("PageNumber").SetValue(request, pageNumber, null);
                    
                    TResponse listResult;

                    int retry = 0;

                    // Repeats the same page call until it succeeds or the retry limit is hit; the
                    // next try follows at once, with no wait in between.
                    while (true)
                    {
                        try
                        {
							listResult = getList(m_ServiceClient, request);
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Trace: tries with retry 0 to 8 log a warning and loop again. The
                            // tenth try, with retry 9, logs an error and rethrows. That makes ten
                            // attempts in all per page.
                            if (retry < 9)
                            {
                                Logger.WarnFormat(
                                    "An unexpected exception occured getting page {0} of data for {1} from the DRS on try {2}",
                                    ex,
                                    pageNumber,
                                    typeof (TLocalImpl),
                                    retry
                                );
                            }
                            else
                            {
                                Logger.ErrorFormat(
                                    "An unexpected exception occured getting page {0} of data for {1} from the DRS on try {2} - giving up.",
                                    ex,
                                    pageNumber,
                                    typeof (TLocalImpl),
                                    retry
                                );
                                // Rethrowing keeps the original stack. The outer catch then logs a
                                // second error with the query value before passing the exception
                                // on.
                                throw;
                            }

                            ++retry;
                        }
                    }

                    // The caller's lambda turns a null item list into an empty one, so Count and
                    // the loop below are safe. An empty page still advances paging.
                    var resultListValue = resultListExp.Compile()(listResult);

					Logger.DebugFormat("Retrieved [{0}] {1} entries", resultListValue.Count, debugName);

					isLastPage = isLastPageExp.Compile()(listResult);
					// Example: if the response says page 2, the next request asks for page 3. The
					// server's numbering therefore drives progress, even if it differs from what
					// was sent.
					pageNumber = processedPageExp.Compile()(listResult) + 1;

					// Each service object becomes a new TLocalImpl. ValueInjecter's InjectFrom
					// copies properties whose names and types match; properties with no match keep
					// their defaults.
					foreach (var rr in resultListValue)
					{
						var r = new TLocalImpl();
						r.InjectFrom(rr);
						resultList.Add(r);
					}
				}

				// Items from all pages are de-duplicated by PrimaryKey. Distinct keeps the first
				// occurrence in page order, so a later copy with the same key is dropped even if
				// its other fields differ. The result is a new list typed as the contract
				// interface.
				return resultList.Distinct(new DistinctItemComparer<TLocalImpl>()).Cast<TLocalContract>().ToList();
			}
			catch (Exception ex)
			{
				// Catches failures from any step, including reflection, mapping and exhausted
				// retries. It logs with the list label and query value, then rethrows so callers
				// still see the error.
				Logger.ErrorFormat("Error while retrieving a list of {0} for QueryValue:[{1}]", ex, debugName, sequoiaQuery.QueryValue);
				throw;
			}
		}

		#region Nested Types

		/// <summary>
		/// Equality rests only on PrimaryKey, and no other property is compared; used solely by the
		/// Distinct call above.
		/// </summary>
		private class DistinctItemComparer<TLocalImpl> : IEqualityComparer<TLocalImpl> where TLocalImpl: IRecordIdentifier
		{
			public bool Equals(TLocalImpl x, TLocalImpl y)
			{
				// Uses the == operator for PrimaryKey's static type.
				return x.PrimaryKey == y.PrimaryKey;
			}

			public int GetHashCode(TLocalImpl obj)
			{
				// Hashes the same key that Equals compares, so items that compare equal fall into
				// the same hash bucket for Distinct.
				return obj.PrimaryKey.GetHashCode();
			}
		}


		#endregion


		#endregion
		
		#endregion

        #region Fields

        #region private

        /// <summary>
        /// A static logger shared by all instances. In this static initializer, GetCurrentMethod is
        /// the type's static constructor, so DeclaringType is ListSourceProvider itself.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #endregion
    }
}
