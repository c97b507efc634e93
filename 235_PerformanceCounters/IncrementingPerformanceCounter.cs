/*
 * Wraps one writable performance counter that only goes up: Increment adds one and IncrementBy
 * adds a given amount, each returning the new value, while Value reads the raw value and Reset
 * sets it to zero.
 */
using System.Diagnostics;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common.PerformanceCounters
{
    public class IncrementingPerformanceCounter : IIncrementingPerformanceCounter
    {
        #region Public Interface

        #region Constructors

        public IncrementingPerformanceCounter(string categoryName, string contextValue, CounterCreationDataEx counterCreationData)
        {
            m_ContextValue = contextValue;
            // The false argument opens the counter for writing, so its category and name must
            // already be registered.
            m_PerformanceCounter = new PerformanceCounter(categoryName, counterCreationData.CounterCreationData.CounterName, false);
        }

        #endregion

        #region IPerformanceCounter Members

        public string ContextValue
        {
            get { return m_ContextValue; }
        }

        /// <summary>
        /// Negative amounts pass straight through to the underlying counter.
        /// </summary>
        public long IncrementBy(long value)
        {         
            return m_PerformanceCounter.IncrementBy(value);
        }

        public long Value
        {
            get { return m_PerformanceCounter.RawValue; }
        }

        public void Reset()
        {
            m_PerformanceCounter.RawValue = 0;
        }

        #endregion

        #region IIncrementingPerformanceCounter Members

        public long Increment()
        {
            return m_PerformanceCounter.Increment();
        }

        #endregion

        #endregion

        #region Private Member Vars

        private readonly PerformanceCounter m_PerformanceCounter;      

        private readonly string m_ContextValue;

        #endregion
    }
}
