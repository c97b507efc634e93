/*
 * Defines the counters installed for the service boundary and builds them lazily, once per
 * repository instance. Thirteen operation names each get the same four counters, each tagged with
 * the operation name as ContextValue. The four are average time per call, a total count, a
 * per-second rate and the number of calls in progress. PerformanceCountersInstaller creates the
 * category from this collection. PerformanceCounterParameterInspector picks counters by comparing
 * ContextValue with the WCF operation name, ignoring case.
 */
namespace CYRETIX.Sequoia.Service.Common.PerformanceCounters
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using CYRETIX.Common.PerformanceCounters;

    public class PerformanceCountersRepository : PerformanceCountersRepositoryBase
    {
        /// <summary>
        /// Public and static, so this lock is shared by every repository instance and by any other
        /// code that takes it.
        /// </summary>
        public static object SyncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceCountersRepository"/> class.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        public PerformanceCountersRepository(string categoryName) : base(categoryName)
        {
        }

        #region Overrides of PerformanceCountersRepositoryBase

        /// <summary>
        /// Uses double-checked initialization. The outer null test skips the lock once the
        /// collection is built. The inner test stops a thread that waited on the lock from building
        /// the collection a second time.
        /// </summary>
        public override CounterCreationDataCollectionEx CounterCreationDataCollectionEx
        {
            get
            {
                if(CounterCreationDataCollection == null)
                {
                    lock(SyncRoot)
                    {
                        if(CounterCreationDataCollection == null)
                        {
                            SetCounterCreationDataCollection();
                        }
                    }
                }

                // After the first build every read returns the same collection instance.
                return CounterCreationDataCollection;
            }
        }

        /// <summary>
        /// Thirteen calls of four definitions each give 52 entries, kept in the order listed.
        /// Counter names must be unique within one category, and the distinct operation-name
        /// prefixes provide that.
        /// </summary>
        private void SetCounterCreationDataCollection()
        {
            CounterCreationDataCollection = new CounterCreationDataCollectionEx();
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetCrmList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetNctsList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetDepList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetErtsInventoryList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetErtsGoodsOnHandList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetTextMessageList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetAgentInventoryList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetConsolidationList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetDeclarationList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetOfflineEntryList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetJobList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetShipmentList"));
            CounterCreationDataCollection.AddRange(GetBoundaryPerformanceCounters("GetWorksheetList"));
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// For "GetJobList" this yields GetJobListAverageTimePerOperation,
        /// GetJobListCallsPerOperation, GetJobListCallsPerSecond and
        /// GetJobListCurrentCallsInBoundary.
        /// </summary>
        private IEnumerable<CounterCreationDataEx> GetBoundaryPerformanceCounters(string contextValue)
        {
            // AverageTimer32 reports the average elapsed time per operation, which Windows works
            // out against an AverageBase counter in the same category. NumberOfItems64 and
            // NumberOfItems32 show raw values. RateOfCountsPerSecond32 divides the change between
            // two samples by the seconds between them, so 30 increments in 10 seconds reads 3.
            return new List<CounterCreationDataEx>
                       {
                           new CounterCreationDataEx
                               {
                                    // ContextValue is the operation name used to match counters at
                                    // call time; it is not part of the Windows counter name. The
                                    // average timer and current-calls counters are marked
                                    // ResetOnRestart, while the count and rate counters are not.
                                    // Only CurrentCallsInBoundary is marked with both CanIncrement
                                    // and CanDecrement.
                                    ContextValue = contextValue,
                                    CounterCreationData =
                                        new CounterCreationData
                                            {
                                                CounterName = string.Format("{0}AverageTimePerOperation", contextValue),
                                                CounterHelp = string.Format("Average time per operation on the {0} Service Boundary", contextValue),
                                                CounterType = PerformanceCounterType.AverageTimer32
                                            },
                                    ResetOnRestart = true
                               },
                           new CounterCreationDataEx
                               {
                                   ContextValue = contextValue,
                                   CounterCreationData =
                                       new CounterCreationData
                                           {
                                               CounterName = string.Format("{0}CallsPerOperation", contextValue),
                                               CounterHelp = string.Format("Average time per operation on the {0} Service Boundary", contextValue),
                                               CounterType = PerformanceCounterType.NumberOfItems64
                                           },
                                   ResetOnRestart = false,
                                   CanIncrement = true
                               },
                           new CounterCreationDataEx
                               {
                                   ContextValue = contextValue,
                                   CounterCreationData =
                                       new CounterCreationData
                                           {
                                               CounterName = string.Format("{0}CallsPerSecond", contextValue),
                                               CounterHelp = string.Format("Number of operations per second on the {0} Service Boundary", contextValue),
                                               CounterType = PerformanceCounterType.RateOfCountsPerSecond32
                                           },
                                   ResetOnRestart = false,
                                   CanIncrement = true
                               },
                               new CounterCreationDataEx
                               {
                                   ContextValue = contextValue,
                                   CounterCreationData =
                                       new CounterCreationData
                                           {
                                               CounterName = string.Format("{0}CurrentCallsInBoundary", contextValue),
                                               CounterHelp = string.Format("Number of operations currently in the {0} Service Boundary", contextValue),
                                               CounterType = PerformanceCounterType.NumberOfItems32
                                           },
                                   ResetOnRestart = true,
                                   CanDecrement = true,
                                   CanIncrement = true
                               }
                       };
        }

        #endregion
    }
}
