/*
 * Builds and caches the counter wrappers for one category from definitions a subclass supplies. On
 * the first read of PerformanceCounters, each definition whose type needs a base counter becomes
 * an AverageTimePerformanceCounter; any other becomes an incrementing wrapper, a decrementing
 * wrapper, both or neither, according to CanIncrement and CanDecrement. A wrapper that fails to
 * build is logged as a warning and left out without stopping the rest, and the built list is kept
 * for the instance's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common.PerformanceCounters
{
    /// <summary>
    /// Base repository of performance counters for a category.
    /// </summary>
    public abstract class PerformanceCountersRepositoryBase : IPerformanceCountersRepository
    {
        #region Private Member Vars

        /// <summary>
        /// Syncronisation object for this class.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// The counter creation data collection.
        /// </summary>
        protected CounterCreationDataCollectionEx CounterCreationDataCollection;

        /// <summary>
        /// The logger for this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Volatile so a thread reading outside the lock sees the finished list once another thread
        /// has assigned it.
        /// </summary>
        private volatile IList<IPerformanceCounter> m_PerformanceCounters;

        #endregion

        #region Public Interface

        #region Constructors

        protected PerformanceCountersRepositoryBase(string categoryName)
        {
            CategoryName = categoryName;
        }

        #endregion

        #region Properties

        public string CategoryName { get; private set; }

        #endregion

        #region counterCreationDataCollectionEx
        public abstract CounterCreationDataCollectionEx CounterCreationDataCollectionEx { get; }

        #endregion

        #region IPerformanceCountersRepository Members

        public IList<IPerformanceCounter> PerformanceCounters
        {
            get
            {
                // Double-checked: the outer test skips the lock once built, and the inner one
                // stops two threads that both saw null from building twice.
                if (m_PerformanceCounters == null)
                {
                    // SyncRoot is static, so this lock is shared by every repository instance of
                    // every subclass.
                    lock (SyncRoot)
                    {
                        if (m_PerformanceCounters == null)
                        {
                            m_PerformanceCounters = GetPerformanceCounters();
                        }
                    }
                }
                return m_PerformanceCounters;
            }
        }

        #endregion

        #endregion

        private IList<IPerformanceCounter> GetPerformanceCounters()
        {
            var performanceCounters = new List<IPerformanceCounter>();

            // Base definitions live only in the inner collection, not in this list, so they get no
            // wrapper of their own.
            CounterCreationDataCollectionEx.ForEach(counter =>
            {
                // Same type test Add uses to attach a base definition; CanIncrement and
                // CanDecrement are ignored for these.
                if (CounterCreationDataCollectionEx.BaseCounterTypes.Count(
                    counterType => counterType == counter.CounterCreationData.CounterType) > 0)
                {
                    var averageTimePerformanceCounter = CreateAverageTimePerformanceCounter(counter);
                    if (averageTimePerformanceCounter != null)
                    {
                        performanceCounters.Add(averageTimePerformanceCounter);
                    }
                }
                else
                {
                    // With both flags set the same counter name gets two wrappers; with neither
                    // set it gets none.
                    if (counter.CanIncrement)
                    {
                        var incrementingPerformanceCounter = CreateIncrementingPerformanceCounter(counter);
                        if(incrementingPerformanceCounter != null)
                        {
                            performanceCounters.Add(incrementingPerformanceCounter);
                        }
                    }

                    if (counter.CanDecrement)
                    {
                        var decrementingPerformanceCounter = CreateDecrementingPerformanceCounter(counter);
                        if(decrementingPerformanceCounter != null)
                        {
                            performanceCounters.Add(decrementingPerformanceCounter);
                        }
                    }
                }
            }
                );

            // Never null, but shorter than the definition list when flags are unset or wrappers
            // failed.
            return performanceCounters;
        }

        /// <summary>
        /// Each factory builds its wrapper, zeroes it when ResetOnRestart is set, and on any
        /// exception from either step logs a warning and returns null, which the caller skips.
        /// </summary>
        private DecrementingPerformanceCounter CreateDecrementingPerformanceCounter(CounterCreationDataEx counter)
        {
            try
            {
                var performanceCounter = new DecrementingPerformanceCounter(CategoryName, counter.ContextValue, counter);
                // Zeroing discards whatever value the shared system counter held from earlier
                // runs.
                if (counter.ResetOnRestart)
                {
                    performanceCounter.Reset();
                }
                return performanceCounter;
            }
            catch (Exception ex)
            {
                Logger.WarnFormat("Could not create an instance of the Performance Counter: [{0}]. Performance counters might not have been registered correctly.", ex, counter.CounterCreationData.CounterName);
            }

            return null;            
        }

        private IncrementingPerformanceCounter CreateIncrementingPerformanceCounter(CounterCreationDataEx counter)
        {
            try
            {
                var performanceCounter = new IncrementingPerformanceCounter(CategoryName, counter.ContextValue, counter);
                if (counter.ResetOnRestart)
                {
                    performanceCounter.Reset();
                }
                return performanceCounter;
            }
            catch (Exception ex)
            {
                Logger.WarnFormat("Could not create an instance of the Performance Counter: [{0}]. Performance counters might not have been registered correctly.", ex, counter.CounterCreationData.CounterName);
            }

            return null;            
        }

        private AverageTimePerformanceCounter CreateAverageTimePerformanceCounter(CounterCreationDataEx counter)
        {
            try
            {
                // Throws if BaseCounterCreationData is unset, ending in the warning and a null
                // result.
                var performanceCounter = new AverageTimePerformanceCounter(CategoryName, counter.ContextValue, counter);
                if (counter.ResetOnRestart)
                {
                    performanceCounter.Reset();
                }
                return performanceCounter;
            }
            catch (Exception ex)
            {
                Logger.WarnFormat("Could not create an instance of the Performance Counter: [{0}]. Performance counters might not have been registered correctly.", ex, counter.CounterCreationData.CounterName);
            }

            return null;            
        }
    }
}
