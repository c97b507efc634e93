using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.ListService
{
    /// <summary>
    /// Implementation of the List Service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [WorkerThreadPoolBehavior]
    public class ListService : IListService
    {
        /// <summary>
        /// Logger to write loggin information to
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService (MethodInfo.GetCurrentMethod ().DeclaringType);

        /// <summary>
        /// Auto-wired instance of the data provider
        /// </summary>
        private readonly IListDataProvider m_ListDataProvider;

        /// <summary>
        /// Returns the data provider, auto-wired from unity
        /// </summary>
        protected IListDataProvider DataProvider
        {
            get { return m_ListDataProvider; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="listDataProvider">Auto-wired instance of the IListDataProvider</param>
        public ListService(IListDataProvider listDataProvider)
        {
            m_ListDataProvider = listDataProvider;
        }

        /// <summary>
        /// Returns a list of crm's to be displayed on Navigation lines
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>CRM List response message</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetCrmListResponse GetCrmList(GetCrmListRequest request)
        {
            try
            {
                return DataProvider.GetCrmList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets details to be displayed on the NCTS list
        /// </summary>
        /// <param name="request">Message containing the parameters used to qualify the query</param>
        /// <returns>The NCTS list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetNctsListResponse GetNctsList(GetNctsListRequest request)
        {
            try
            {
                return DataProvider.GetNctsList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of Ports of Discharge that can be used during Navigation.
        /// </summary>
        /// <param name="request">The request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>GetDepListResponse containing either a reponse or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetDepListResponse GetDepList(GetDepListRequest request)
        {
            try
            {
                return DataProvider.GetDepList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns ERTS Inventory List
        /// </summary>
        /// <param name="request">The request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>GetErtsInventoryListResponse containing the inventory list records</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request)
        {
            try
            {
                return DataProvider.GetErtsInventoryList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns ERTS Goods On Hand List
        /// </summary>
        /// <param name="request">The request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>GetErtsGoodsOnHandListResponse containing the goods on hand list records</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request)
        {
            try
            {
                return DataProvider.GetErtsGoodsOnHandList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a collection of text message conversion list dtos
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>The text message conversion list DTO collection response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request)
        {
            try
            {
                return DataProvider.GetTextMessageList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets details to be displayed on the Agent Inventory list
        /// </summary>
        /// <param name="request">Message containing the parameters used to qualify the query</param>
        /// <returns>The Agent Inventory list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request)
        {
            try
            {
                return DataProvider.GetAgentInventoryList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of consolidations that can be used during consolidation selection
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>The Consolidation list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request)
        {
            try
            {
                return DataProvider.GetConsolidationList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of declarations
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts.GetDeclarationListResponse containing either a reponse or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request)
        {
            try
            {
                return DataProvider.GetDeclarationList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Get the list of offline entries that contain offline declarations for a vessel
        /// </summary>
        /// <param name="request">Request object.  Requests the list of offline entries for a vessel.  Specify sort and query if required</param>
        /// <returns>A list of offline entries(csv) for a vessel</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request)
        {
            try
            {
                return DataProvider.GetOfflineEntryList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Get the list of offline imports (csv) that can be distributed around the vessels
        /// </summary>
        /// <param name="request">Request object.  Requests the list of offline imports.  Specify sort and query if required</param>
        /// <returns>A list of offline imports(csv) for a vessel</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request)
        {
            try
            {
                return DataProvider.GetOfflineImportList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of Jobs to be displayed on an Inspectors manifest
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>Job List response message</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetJobListResponse GetJobList(GetJobListRequest request)
        {
            try
            {
                return DataProvider.GetJobList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of shipments
        /// </summary>
        /// <param name="request">Request object.  Requests a list of shipments.  Specify sort and query if required</param>
        /// <returns>Shipment list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetShipmentListResponse GetShipmentList(GetShipmentListRequest request)
        {
            try
            {
                return DataProvider.GetShipmentList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of worksheets
        /// </summary>
        /// <param name="request">Request object.  Requests a list of worksheets.  Specify sort and query if required</param>
        /// <returns>Worksheet list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request)
        {
            try
            {
                return DataProvider.GetWorksheetList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of CFSP declarations
        /// </summary>
        /// <param name="request">Request Object</param>
        /// <returns>GetCfspDeclarationListResponse containing either a response or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request)
        {
            try
            {
                return DataProvider.GetCfspDeclarationList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a summary of any stock details not already Accepted or Rejected
        /// </summary>
        /// <param name="request">Request object.  Requests a list of available stock details.</param>
        /// <returns>GetStockDetailIncompleteListResponse containing either a response or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetStockDetailIncompleteListResponse GetStockDetailsIncompleteList(GetStockDetailIncompleteListRequest request)
        {
            try
            {
                return DataProvider.GetStockDetailsIncompleteList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns the stock removal exception list
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>The stock removal exception list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request)
        {
            try
            {
                return DataProvider.GetStockRemovalExceptionList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of declarations awaiting acceptance
        /// </summary>
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>GetDeclarationsAwaitingAcceptanceListResponse containing either a response or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(GetDeclarationsAwaitingAcceptanceListRequest request)
        {
            try
            {
                return DataProvider.GetDeclarationsAwaitingAcceptanceList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, MethodInfo.GetCurrentMethod().Name).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Remove the entity from the cache
        /// </summary>
        /// <param name="request">Request message.  Specifies the entity to remove from the cache</param>
        /// <returns>RemoveFromCacheResponse containing either a response or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public RemoveFromCacheResponse RemoveFromCache(RemoveFromCacheRequest request)
        {
            RemoveFromCacheResponse removeFromCacheResponse = new RemoveFromCacheResponse ();

            try
            {
                Type responseType = Type.GetType (request.ListDtoAssemblyQualifiedName);

                MethodInfo methodInfo = GetType ().GetMethod ("DoRemoveFromCache", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod (responseType);

                removeFromCacheResponse.RecordRemoved = (bool) methodInfo.Invoke (this, new object[] {request.EntityIdentifier});
            }
            catch (Exception ex)
            {
                Logger.Error (x => x.Message ("Error attempting to remove entity with ID [{0}] from the list cache identified by [{1}] and assembly name [{2}]",
                                              MethodInfo.GetCurrentMethod ().Name,
                                              request.EntityIdentifier.EntityId,
                                              request.ListDtoAssemblyQualifiedName)
                                        .Exception (ex));

                throw new FaultException (String.Format ("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod ().Name));
            }

            return removeFromCacheResponse;
        }

        /// <summary>
        /// Remove the specific item from the cache
        /// </summary>
        /// <typeparam name="TContract">Type contract of the item to be removed from the cache</typeparam>
        /// <param name="entityIdentifier">Enity identifier for the entity which is to be removed from the cache.  This can be NULL, if so all records will be removed from the cache.</param>
        /// <returns>True if records were removed from the cache, otherwise False</returns>
        private bool DoRemoveFromCache<TContract>(Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto entityIdentifier) where TContract : class, IRecordIdentifier
        {
            return m_ListDataProvider.RemoveFromCache<TContract> (entityIdentifier);
        }

        /// <summary>
        /// Returns a list of purchase invoices
        /// </summary>
        /// <param name="request">Request object.  Requests a list of purchase invoices.</param>
        /// <returns>CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts.GetPurchaseInvoiceListResponse containing either a reponse or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request)
        {
            try
            {
                return DataProvider.GetPurchaseInvoiceList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filter:[{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets a list of all the service units that have not been fully charged to a job
        /// </summary>
        /// <param name="request">Message containing the parameters used to qualify the query</param>
        /// <returns>The service unit balance list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request)
        {
            try
            {
                return DataProvider.GetOutstandingAccrualList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filterquery filter: [{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets a list of all the stock details that have not been fully charged to a job
        /// </summary>
        /// <param name="request">Message containing the parameters used to qualify the query</param>
        /// <returns>The stock details balance list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request)
        {
            try
            {
                return DataProvider.GetOutstandingSaleList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filterquery filter: [{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets a list of sales invoices
        /// </summary> 
        /// <param name="request">Request message.  Specifies any filter, sort orders and pagination criteria</param>
        /// <returns>Sales invoice list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request)
        {
            try
            {
                return DataProvider.GetSalesInvoiceList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filterquery filter: [{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Gets details of transfer batches
        /// </summary>
        /// <param name="request">Message containing the parameters used to qualify the query</param>
        /// <returns>The transfer batch list response</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request)
        {
            try
            {
                return DataProvider.GetTransferBatchList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filterquery filter: [{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Returns a list of external removal data for a specified job
        /// </summary>
        /// <param name="request">Request object.  Requests a list of available external removal data records.</param>
        /// <returns>GetExternalRemovalDataListResponse containing either a response or an error</returns>
        [OperationBehavior (TransactionScopeRequired = false)]
        [SequoiaPerformanceCounters]
        public GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request)
        {
            try
            {
                return DataProvider.GetExternalRemovalDataList (request);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while performing [{0}] for query filterquery filter: [{1}]", MethodInfo.GetCurrentMethod().Name, request.SequoiaQuery.QueryValue).Exception(exception));
                throw new FaultException(String.Format("Error while performing [{0}] check the server error log for details or enable diagnostics", MethodInfo.GetCurrentMethod().Name));
            }
        }
    }
}
