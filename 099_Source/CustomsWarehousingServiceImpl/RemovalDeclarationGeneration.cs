/*
 * Picks stock removals in the NotProcessed or GroupingError state and marks them Processing inside
 * a new transaction. It takes either every such removal or only those named in caller metadata. It
 * then records the caller as their modifier, groups them by stock header, removal customer and
 * sale currency, and queues one request per group on the stock removal processor.
 * GetNumberOfRemovalDeclarationsToGenerate is the entry point, and both fetch paths share
 * UpdateRemovalsToProcessingState. The only state is the data provider and processor given to the
 * constructor, and the returned count is of removals, not of queued groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Common.Logging;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using System.Transactions;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Contains the generation methods for Removal Declarations 
    /// </summary>
    internal class RemovalDeclarationGenerationImpl
    {
        #region Private Members

        /// <summary>
        /// The Data Provider
        /// </summary>
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;

        /// <summary>
        /// The Stock Removal Processor
        /// </summary>
        private readonly IStockRemovalProcessor m_StockRemovalProcessor;

        #region Logging

        /// <summary>
        /// One static logger per class, named by the type that declares this field, found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Logging

        #endregion Private Members


        #region Constructor(s)

        /// <summary>
        /// Created a new instance of the Removal Declaration Generation module
        /// </summary>
        public RemovalDeclarationGenerationImpl(ICustomsWarehousingDataProvider dataProvider, IStockRemovalProcessor stockRemovalProcessor)
        {
            m_CustomsWarehousingDataProvider = dataProvider;
            m_StockRemovalProcessor = stockRemovalProcessor;
        }

        #endregion Constructor(s)

        /// <summary>
        /// Get the number of removal declarations to generate
        /// </summary>
        internal int GetNumberOfRemovalDeclarationsToGenerate(IList<RemovalMetaDataDto> removalMetaDataList, ICredential userCredential)
        {
            //Get the list of removals to process, either from Removal meta data or based off state
            IList<IStockRemovalToProcessData> removalsToProcess = null;

            // Non-empty metadata restricts the run to the removals it names, while null or empty
            // metadata selects every eligible removal.
            if (removalMetaDataList != null && removalMetaDataList.Any())
            {
                removalsToProcess = BuildRemovalsToProcess(removalMetaDataList);
            }
            else
            {
                removalsToProcess = GetListOfRemovalsToProcess();
            }

            // Null means a fetch method caught an exception and rolled back its transaction,
            // already logging the error. It is handled like an empty result, so the caller just
            // gets 0 and nothing is queued.
            if (removalsToProcess == null || !removalsToProcess.Any())
            {
                Logger.Info("No removals to process");
                return 0;
            }

            // This runs after the RequiresNew scope has committed the Processing state, so it is
            // not part of that transaction. userCredential is dereferenced only here, once there
            // is something to process.
            m_CustomsWarehousingDataProvider.SetRemovalsModifiedBy(removalsToProcess.Select(x => x.StockRemovalId).ToList(), userCredential.UserId);

            // Queueing happens per group rather than per removal, so one AddToQueue call carries
            // every removal that shares a header, customer and currency.
            List<RemovalToQueueObject> removals = GetGroupedRemovalToQueueObjects(removalsToProcess);

            Logger.Debug(x => x.Message("Adding {0} headers with removals for processing", removals.Count));
            foreach (var removalGroup in removals)
            {
                var addToQueueRequest = new AddToQueueRequest();
                addToQueueRequest.StockHeaderId = removalGroup.StockHeaderId;
                addToQueueRequest.StockRemovalIdList = removalGroup.StockRemovalIds;

                Logger.Debug(x => x.Message("Adding header {0} with {1} removals for processing", addToQueueRequest.StockHeaderId, addToQueueRequest.StockRemovalIdList.Count));
                m_StockRemovalProcessor.AddToQueue(addToQueueRequest);
            }

            // Counts removals, not requests: five removals that fall into three groups queue three
            // requests but return 5.
            return removalsToProcess.Count;
        }

        /// <summary>
        /// Groups the removal to queue objects into a seperate object to allow for batching
        /// </summary>
        private List<RemovalToQueueObject> GetGroupedRemovalToQueueObjects(IList<IStockRemovalToProcessData> recordsToProcess)
        {
            var removalsForQueuing = new List<RemovalToQueueObject>();
            // Nested GroupBy splits by header, then customer, then currency, so each group is
            // non-empty and First cannot throw. For example, header H1 with removals (C1,EUR),
            // (C1,EUR), (C1,USD) and (C2,EUR) yields three objects for H1 carrying 2, 1 and 1 ids.
            // GroupBy keeps first-seen order, so queue order follows the data provider's order.
            foreach (var headerGroup in recordsToProcess.GroupBy(a => a.StockHeaderId))
            {
                foreach (var customerGroup in headerGroup.GroupBy(x => x.RemovalCustomerId))
                {
                    foreach (var currencyGroup in customerGroup.GroupBy(x => x.SaleInWarehouseCurrencyId))
                    {
                        removalsForQueuing.Add(new RemovalToQueueObject
                            {
                                StockHeaderId = currencyGroup.ToList().First().StockHeaderId,
                                StockRemovalIds = currencyGroup.ToList().Select(x => x.StockRemovalId).ToList()
                            });
                    }                    
                }
            }

            return removalsForQueuing;
        }
        
        /// <summary>
        /// Build the list of Removal With Info objects from removalMetaDataDto passed in.  Will also set the state pending processing to the database.
        /// </summary>
        private IList<IStockRemovalToProcessData> BuildRemovalsToProcess(IList<RemovalMetaDataDto> metaDataList)
        {
            IList<IStockRemovalToProcessData> removalsToProcess = new List<IStockRemovalToProcessData>();

            //Get the Removals of State 'Pending' or 'Error'
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                // The read and the state change share one RequiresNew scope, so they commit
                // together, independent of any ambient transaction.
                try
                {
                    Logger.Debug(x => x.Message("Fetching list of removals to process"));

                    // Every eligible removal is loaded and then filtered in memory against the
                    // metadata, rather than queried by id.
                    List<IStockRemovalToProcessData> removalsInState = m_CustomsWarehousingDataProvider.GetAllRemovalsInState(new[] { StockRemovalState.NotProcessed, StockRemovalState.GroupingError }).ToList();


                    Logger.Debug(x => x.Message(string.Format("Filtering list of removals to process from the {0} removals in the metadata", metaDataList.Count)));
                    foreach (RemovalMetaDataDto removalMetaData in metaDataList)
                    {
                        //Find the record in the removals by its removal identifier
                        IStockRemovalToProcessData removalInStateToProcess = removalsInState.FirstOrDefault(x => x.StockRemovalId.Equals(removalMetaData.StockRemovalIdentifier.EntityId));

                        // Metadata ids that match no removal in NotProcessed or GroupingError
                        // state are skipped without a log entry, so they are neither processed nor
                        // counted.
                        if (removalInStateToProcess != null)
                        {
                            Logger.Debug(x => x.Message(string.Format("Adding Stock Removal to process with ID [{0}]", removalInStateToProcess.StockRemovalId)));

                            removalsToProcess.Add(removalInStateToProcess);
                        }
                    }

                    // Must run before Complete so the Processing state is written in the same
                    // transaction as the read. The next run then no longer sees these removals as
                    // eligible.
                    UpdateRemovalsToProcessingState(removalsToProcess);

                    transactionScope.Complete();
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Unable to update records to 'Processing'").Exception(ex));

                    // Returning from inside the using disposes the scope without Complete, which
                    // rolls back any state change already made.
                    return null;
                }
            }
           
            return removalsToProcess;
        }

        /// <summary>
        /// Gets the list of removal with infos from the database to process
        /// </summary>
        /// <returns>A collection of removal with infos containing all info required for processing</returns>
        private IList<IStockRemovalToProcessData> GetListOfRemovalsToProcess()
        {
            IList<IStockRemovalToProcessData> removalsToProcess;
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                try
                {
                    Logger.Debug(x => x.Message("Fetching list of removals to process"));

                    // Unlike the metadata path, every removal in either state is taken, with no
                    // filtering.
                    removalsToProcess = m_CustomsWarehousingDataProvider.GetAllRemovalsInState(new[] { StockRemovalState.NotProcessed, StockRemovalState.GroupingError }).ToList();
                    // Done before Complete for the same reason as in BuildRemovalsToProcess. An
                    // exception here rolls back and the method returns null.
                    UpdateRemovalsToProcessingState(removalsToProcess);

                    transactionScope.Complete();
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Unable to update records to 'Processing'").Exception(ex));

                    return null;
                }
            }

            return removalsToProcess;
        }

        /// <summary>
        /// Updates a list of removals to the processing state
        /// </summary>
        private void UpdateRemovalsToProcessingState(IList<IStockRemovalToProcessData> removalsToUpdate)
        {
            // Only the ids are passed on, so the provider updates the state by identifier.
            IList<Guid> removalList = removalsToUpdate.Select(x => x.StockRemovalId).ToList();
            // An empty selection skips the provider call entirely, so no state update is issued
            // when nothing matched.
            if (!removalList.Any())
            {
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Setting state to Processing on {0} removals", removalList.Count)));
            m_CustomsWarehousingDataProvider.SetRemovalState(removalList, StockRemovalState.Processing);
        }
    }
}
