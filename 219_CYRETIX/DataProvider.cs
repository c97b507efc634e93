/*
 * Serves paged list queries for many record types by forwarding each request to a list data cache
 * manager and packing the matching page into a type-specific response. It also removes single
 * records from that cache and broadcasts a change notice. Every public list method copies the
 * query, the recent-change-only flag and the page number into a RequestInformation. It then hands
 * that, with a small populate delegate, to the shared generic GetMatchingListItems, which runs the
 * cache query, builds the response and logs the elapsed time. Start queues background polling on
 * the thread pool through the instance manager created in the constructor, and Stop halts it on
 * the calling thread. Queries and removals call static members of ListDataCacheManager rather than
 * the instance field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ListService.Dto;

namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    /// <summary>
    /// Implements both provider interfaces over one cache. The list methods in the two regions
    /// differ only in the response type, the item type and the response property they fill.
    /// </summary>
    public class DataProvider : IListDataProvider, IListDataRepositoryDataProvider
    {
        /// <summary>
        /// Created once for the type. GetCurrentMethod inside a static field initializer returns
        /// the type's static initializer, so DeclaringType is DataProvider and log lines are
        /// attributed to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Owned by this instance and used only to start and stop polling. List queries and
        /// removals in this class call static members of ListDataCacheManager, so they never go
        /// through this field.
        /// </summary>
        private readonly ListDataCacheManager m_DataCacheManager;

        /// <summary>
        /// Creating the manager here does not start polling; Start must be called for that.
        /// </summary>
        public DataProvider()
        {
            m_DataCacheManager = new ListDataCacheManager();
        }

        /// <summary>
        /// Returns as soon as the work item is queued, so polling may not have begun when the
        /// caller continues. The polling call itself runs on a thread-pool thread.
        /// </summary>
        public void Start()
        {
            Logger.Debug("Starting the data cache polling....");
            ThreadPool.QueueUserWorkItem(DoStartPolling);
        }

        /// <summary>
        /// Thread-pool callback. The state argument is ignored; QueueUserWorkItem was called
        /// without a state object, so it arrives as null.
        /// </summary>
        private void DoStartPolling(object state)
        {
            m_DataCacheManager.StartPolling();
        }

        /// <summary>
        /// Unlike Start, this runs StopPolling directly on the caller's thread instead of queuing
        /// it.
        /// </summary>
        public void Stop()
        {
            Logger.Debug("Stopping the data cache polling....");
            m_DataCacheManager.StopPolling();
        }

        #region IListDataProvider

        /// <summary>
        /// Every list method below has this shape. A null request throws NullReferenceException
        /// when SequoiaQuery is read. The page number sent back is taken from the cache result, not
        /// copied from the request's PageNumber.
        /// </summary>
        public GetCrmListResponse GetCrmList(GetCrmListRequest request)
        {
            return GetMatchingListItems<GetCrmListResponse, CrmListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                    {
                        // The lambda only assigns. It runs after the cache query and receives the
                        // page's records, the page number the cache reports and whether that page
                        // is the last one.
                        response.CrmList = recordstoReturn;
                        response.CurrentPageNumber = pageNumber;
                        response.IsLastPage = isLastPage;
                    });
        }

        /// <summary>
        /// The item type argument is the only thing that tells the cache call which records to
        /// query, because the RequestInformation is built identically for every list.
        /// </summary>
        public GetNctsListResponse GetNctsList(GetNctsListRequest request)
        {
            return GetMatchingListItems<GetNctsListResponse, NctsListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                    {
                        response.NctsList = recordstoReturn;
                        response.CurrentPageNumber = pageNumber;
                        response.IsLastPage = isLastPage;
                    });
        }

        /// <summary>
        /// The response type needs a public parameterless constructor, because GetMatchingListItems
        /// creates it with new TResponse().
        /// </summary>
        public GetDepListResponse GetDepList(GetDepListRequest request)
        {
            return GetMatchingListItems<GetDepListResponse, DepListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                    {
                        response.DepList = recordstoReturn;
                        response.CurrentPageNumber = pageNumber;
                        response.IsLastPage = isLastPage;
                    });
        }

        /// <summary>
        /// Following the naming rule in RemoveFromCache, removing an ErtsGoodsOnHandListItemDto
        /// broadcasts ErtsGoodsOnHandListItem_Updated.
        /// </summary>
        public GetErtsGoodsOnHandListResponse GetErtsGoodsOnHandList(GetErtsGoodsOnHandListRequest request)
        {
            return GetMatchingListItems<GetErtsGoodsOnHandListResponse, ErtsGoodsOnHandListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                    {
                        response.ErtsGoodsOnHandList = recordstoReturn;
                        response.CurrentPageNumber = pageNumber;
                        response.IsLastPage = isLastPage;
                    });
        }

        /// <summary>
        /// The item type must implement IRecordIdentifier; GetMatchingListItems and the cache
        /// removal share that constraint.
        /// </summary>
        public GetTextMessageListResponse GetTextMessageList(GetTextMessageListRequest request)
        {
            return GetMatchingListItems<GetTextMessageListResponse, TextMessageListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                    {
                        response.TextMessageList = recordstoReturn;
                        response.CurrentPageNumber = pageNumber;
                        response.IsLastPage = isLastPage;
                    });
        }

        /// <summary>
        /// Removing an AgentInventoryListItemDto from the cache broadcasts
        /// AgentInventoryListItem_Updated.
        /// </summary>
        public GetAgentInventoryListResponse GetAgentInventoryList(GetAgentInventoryListRequest request)
        {
            return GetMatchingListItems<GetAgentInventoryListResponse, AgentInventoryListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.AgentInventoryList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Built exactly like the offline import list below; only the item type argument separates
        /// the two queries.
        /// </summary>
        public GetOfflineEntryListResponse GetOfflineEntryList(GetOfflineEntryListRequest request)
        {
            return GetMatchingListItems<GetOfflineEntryListResponse, OfflineEntryListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.OfflineEntryList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing an OfflineImportListItemDto broadcasts OfflineImportListItem_Updated, so entry
        /// and import removals notify under different names.
        /// </summary>
        public GetOfflineImportListResponse GetOfflineImportList(GetOfflineImportListRequest request)
        {
            return GetMatchingListItems<GetOfflineImportListResponse, OfflineImportListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.OfflineImportList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Fills DeclarationList. A DeclarationListItemDto removal broadcasts
        /// DeclarationListItem_Updated, which is distinct from the Cfsp and awaiting-acceptance
        /// names further down.
        /// </summary>
        public GetDeclarationListResponse GetDeclarationList(GetDeclarationListRequest request)
        {
            return GetMatchingListItems<GetDeclarationListResponse, DeclarationListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.DeclarationList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a ConsolidationListItemDto broadcasts ConsolidationListItem_Updated.
        /// </summary>
        public GetConsolidationListResponse GetConsolidationList(GetConsolidationListRequest request)
        {
            return GetMatchingListItems<GetConsolidationListResponse, ConsolidationListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.ConsolidationList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a JobListItemDto broadcasts JobListItem_Updated.
        /// </summary>
        public GetJobListResponse GetJobList(GetJobListRequest request)
        {
            return GetMatchingListItems<GetJobListResponse, JobListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.JobList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a ShipmentListItemDto broadcasts ShipmentListItem_Updated; the calculation is
        /// traced in RemoveFromCache.
        /// </summary>
        public GetShipmentListResponse GetShipmentList(GetShipmentListRequest request)
        {
            return GetMatchingListItems<GetShipmentListResponse, ShipmentListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.ShipmentList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a WorksheetListItemDto broadcasts WorksheetListItem_Updated.
        /// </summary>
        public GetWorksheetListResponse GetWorksheetList(GetWorksheetListRequest request)
        {
            return GetMatchingListItems<GetWorksheetListResponse, WorksheetListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.WorksheetList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing an ErtsInventoryListItemDto broadcasts ErtsInventoryListItem_Updated, which is
        /// separate from the Erts goods-on-hand name.
        /// </summary>
        public GetErtsInventoryListResponse GetErtsInventoryList(GetErtsInventoryListRequest request)
        {
            return GetMatchingListItems<GetErtsInventoryListResponse, ErtsInventoryListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.ErtsInventoryList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a CfspDeclarationListItemDto broadcasts CfspDeclarationListItem_Updated.
        /// </summary>
        public GetCfspDeclarationListResponse GetCfspDeclarationList(GetCfspDeclarationListRequest request)
        {
            return GetMatchingListItems<GetCfspDeclarationListResponse, CfspDeclarationListItemDto>(
                new RequestInformation
                    {
                        FilterCriteria = request.SequoiaQuery,
                        CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                        PageOfDataToRetrieve = request.PageNumber
                    },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.CfspDeclarationList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// The method name says StockDetails while the request and response types say StockDetail,
        /// and the results go into IncompleteStockList. The item type StockDetailsIncompleteDto has
        /// no ListItem part, so its removal broadcast is StockDetailsIncomplete_Updated.
        /// </summary>
        public GetStockDetailIncompleteListResponse GetStockDetailsIncompleteList(GetStockDetailIncompleteListRequest request)
        {
            return GetMatchingListItems<GetStockDetailIncompleteListResponse, StockDetailsIncompleteDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.IncompleteStockList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a DeclarationAwaitingAcceptanceListItemDto broadcasts
        /// DeclarationAwaitingAcceptanceListItem_Updated; the item type is singular where the
        /// response name is plural.
        /// </summary>
        public GetDeclarationsAwaitingAcceptanceListResponse GetDeclarationsAwaitingAcceptanceList(GetDeclarationsAwaitingAcceptanceListRequest request)
        {
            return GetMatchingListItems<GetDeclarationsAwaitingAcceptanceListResponse, DeclarationAwaitingAcceptanceListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.DeclarationsAwaitingAcceptanceList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// The item type StockRemovalListItemDto does not follow the response name, so its removal
        /// broadcast is StockRemovalListItem_Updated and does not mention exceptions.
        /// </summary>
        public GetStockRemovalExceptionListResponse GetStockRemovalExceptionList(GetStockRemovalExceptionListRequest request)
        {
            return GetMatchingListItems<GetStockRemovalExceptionListResponse, StockRemovalListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.StockRemovalList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        #endregion

        /// <summary>
        /// Removes one record, keyed by the entity's EntityId, from the cache for TContract. On
        /// success it broadcasts a list-update name derived from the type name. A null
        /// entityIdentifier throws NullReferenceException before the cache is touched.
        /// </summary>
        public bool RemoveFromCache<TContract>(EntityIdentifierDto entityIdentifier) where TContract : class, IRecordIdentifier
        {
            var result = RemoveFromCache<TContract>(entityIdentifier.EntityId);

            if (result)
            {
                var typeName = typeof(TContract).Name;
                // Culture-sensitive search for the first occurrence of Dto in the type name; the
                // result is -1 when it is absent.
                var endOfDtoString = typeName.IndexOf("Dto", StringComparison.CurrentCulture);
                // A broadcast needs Dto to appear after at least one character. A type name that
                // starts with Dto or lacks it still returns true, but nothing is broadcast.
                if (endOfDtoString > 0)
                {
                    // The expression Length - (Length - end) reduces to end, so this keeps the
                    // text before the first Dto. For ShipmentListItemDto (length 19, Dto at 16) it
                    // takes Substring(0, 16), giving ShipmentListItem_Updated.
                    var baseName = (typeName.Substring(0, typeName.Length - (typeName.Length - endOfDtoString)) + "_Updated");
                    // The timestamp sent is local time from DateTime.Now, and the call happens
                    // only after a successful removal.
                    PublicationClient.Instance.BroadCastListUpdate(baseName, DateTime.Now);
                }
            }

            // Returns the cache result whether or not a broadcast went out.
            return result;
        }


        /// <summary>
        /// Calls the static cache removal by record key without broadcasting, so only the public
        /// overload notifies listeners.
        /// </summary>
        private bool RemoveFromCache<TLocalContract>(Guid primaryKey) where TLocalContract : class, IRecordIdentifier
        {
            return ListDataCacheManager.RemovalListItem<TLocalContract>(primaryKey);
        }

        /// <summary>
        /// The single path shared by every list method. It queries the cache for TLocalContract,
        /// creates an empty TResponse, lets the caller's delegate copy the page into it, then logs
        /// the count and duration. It has no error handling, so exceptions from the cache or the
        /// delegate reach the caller.
        /// </summary>
        private TResponse GetMatchingListItems<TResponse, TLocalContract>(RequestInformation requestInformation, 
            Action<TResponse, IList<TLocalContract>, int, bool> populateResponseDelegate)
            where TResponse : class, new()
            where TLocalContract : class, IRecordIdentifier
        {
            // Measured with the local clock. The logged milliseconds cover the cache query, the
            // response construction and the delegate.
            var start = DateTime.Now;
            Logger.DebugFormat("Received request to get the list of {0} records....", typeof(TLocalContract));
            // Static call that returns the matching records for this item type and page, together
            // with the page number and last-page flag.
            var result = ListDataCacheManager.GetListItemsMatchingSequoiaQuery<TLocalContract>(requestInformation);
            var response = new TResponse();
            // The delegate is the only place the records reach the response. TResponse is
            // constrained only to class and new(), so each caller supplies the property
            // assignments.
            populateResponseDelegate(response, result.MatchingRecords, result.PageNumber, result.IsLastPage);
            var stop = DateTime.Now;
            // Counts the records handed to the response, read from the same result the delegate
            // received.
            Logger.DebugFormat("Returning {0} {1} records in {2}ms", result.MatchingRecords.Count, typeof(TLocalContract), (stop - start).TotalMilliseconds);
            return response;
        }


        #region IListDataRepositoryDataProvider

        /// <summary>
        /// The repository interface's methods use the same generic path and the same static cache
        /// as the list-provider methods above.
        /// </summary>
        public GetPurchaseInvoiceListResponse GetPurchaseInvoiceList(GetPurchaseInvoiceListRequest request)
        {
            return GetMatchingListItems<GetPurchaseInvoiceListResponse, PurchaseInvoiceListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.PurchaseInvoiceList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// The item type OutstandingAccrualsListItemDto is plural where the response is singular.
        /// Its removal broadcast is OutstandingAccrualsListItem_Updated.
        /// </summary>
        public GetOutstandingAccrualListResponse GetOutstandingAccrualList(GetOutstandingAccrualListRequest request)
        {
            return GetMatchingListItems<GetOutstandingAccrualListResponse, OutstandingAccrualsListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.OutstandingAccrualList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// The item type OutstandingSalesListItemDto fills OutstandingSalesList. Its removal
        /// broadcast is OutstandingSalesListItem_Updated.
        /// </summary>
        public GetOutstandingSaleListResponse GetOutstandingSaleList(GetOutstandingSaleListRequest request)
        {
            return GetMatchingListItems<GetOutstandingSaleListResponse, OutstandingSalesListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.OutstandingSalesList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a SalesInvoiceListItemDto broadcasts SalesInvoiceListItem_Updated, which is
        /// separate from the purchase invoice name.
        /// </summary>
        public GetSalesInvoiceListResponse GetSalesInvoiceList(GetSalesInvoiceListRequest request)
        {
            return GetMatchingListItems<GetSalesInvoiceListResponse, SalesInvoiceListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.SalesInvoiceList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing a TransferBatchListItemDto broadcasts TransferBatchListItem_Updated.
        /// </summary>
        public GetTransferBatchListResponse GetTransferBatchList(GetTransferBatchListRequest request)
        {
            return GetMatchingListItems<GetTransferBatchListResponse, TransferBatchListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.TransferBatchList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        /// <summary>
        /// Removing an ExternalRemovalDataListItemDto broadcasts
        /// ExternalRemovalDataListItem_Updated, which does not clash with the stock removal name.
        /// </summary>
        public GetExternalRemovalDataListResponse GetExternalRemovalDataList(GetExternalRemovalDataListRequest request)
        {
            return GetMatchingListItems<GetExternalRemovalDataListResponse, ExternalRemovalDataListItemDto>(
                new RequestInformation
                {
                    FilterCriteria = request.SequoiaQuery,
                    CheckRecentChangeCacheOnly = request.CheckRecentChangeCacheOnly,
                    PageOfDataToRetrieve = request.PageNumber
                },
                (response, recordstoReturn, pageNumber, isLastPage) =>
                {
                    response.ExternalRemovalDataList = recordstoReturn;
                    response.CurrentPageNumber = pageNumber;
                    response.IsLastPage = isLastPage;
                });
        }

        #endregion
    }
}
