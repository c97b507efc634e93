/*
 * Wraps one writable performance counter that can only be lowered: Decrement subtracts one and
 * returns the new value, IncrementBy always throws InvalidOperationException, Value reads the raw
 * value and Reset sets it to zero.
 */
using System;
using System.Diagnostics;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common.PerformanceCounters
{
    public class DecrementingPerformanceCounter : IDecrementingPerformanceCounter
    {
        #region Private Member Vars

        private readonly PerformanceCounter m_PerformanceCounter;

        private readonly string m_ContextValue;

        #endregion

        #region Public Interface

        #region Constructors

        public DecrementingPerformanceCounter(string categoryName, string contextValue, CounterCreationDataEx counterCreationData)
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

        public long IncrementBy(long value)
        {
            throw new InvalidOperationException("This counter does not support incrementing");
        }

        public long Value
        {
            get { return m_PerformanceCounter.RawValue; }
        }

        public void Reset()
        {
            // Writes zero directly instead of subtracting the current value.
            m_PerformanceCounter.RawValue = 0;
        }

        #endregion
        #region IDecrementingPerformanceCounter Members

        public long Decrement()
        {
            return m_PerformanceCounter.Decrement();
        }
        #endregion
        #endregion
    }
}
