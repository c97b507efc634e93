/*
 * Wraps a writable performance counter and its paired base counter, so each recorded sample adds
 * its value to the main counter and one to the base, which is what averaging counter types divide.
 * Start creates and starts a fresh stopwatch and End stops it and records its elapsed ticks, so
 * End must follow Start on the same instance.
 */
using System.Diagnostics;
using CYRETIX.Common.Logging;

namespace CYRETIX.Common.PerformanceCounters
{
    public class AverageTimePerformanceCounter : IDurationPerformanceCounter
    {
        #region Private Member Vars

        private readonly PerformanceCounter m_PerformanceCounter;
        private readonly PerformanceCounter m_PerformanceCounterBase;
        private readonly string m_ContextValue;
        private Stopwatch m_Stopwatch;

        #endregion

        #region Public Interface

        #region Constructors

        public AverageTimePerformanceCounter(string categoryName, string contextValue, CounterCreationDataEx counterCreationData)
        {
            m_ContextValue = contextValue;
            m_PerformanceCounter = new PerformanceCounter(categoryName, counterCreationData.CounterCreationData.CounterName, false);
            // Needs BaseCounterCreationData set, which CounterCreationDataCollectionEx.Add does
            // only for types in BaseCounterTypes; otherwise this line throws.
            m_PerformanceCounterBase = new PerformanceCounter(categoryName, counterCreationData.BaseCounterCreationData.CounterName, false);
        }

        #endregion

        #region IPerformanceCounter Members

        public string ContextValue
        {
            get { return m_ContextValue; }
        }

        public long IncrementBy(long value)
        {
            long ret = m_PerformanceCounter.IncrementBy(value);

            // One base step per sample: samples of 30 and 50 leave the main counter at 80 and the
            // base at 2.
            m_PerformanceCounterBase.Increment();

            return ret;
        }

        public long Value
        {
            get { return m_PerformanceCounter.RawValue; }
        }

        public long ValueBase
        {
            get { return m_PerformanceCounterBase.RawValue; }
        }

        public void Reset()
        {
            m_PerformanceCounter.RawValue = 0;
            m_PerformanceCounterBase.RawValue = 0;
        }

        #endregion

        #region IDurationPerformanceCounter Members

        public void Start()
        {
            m_Stopwatch = new Stopwatch();
            m_Stopwatch.Start();
        }

        public void End()
        {
            m_Stopwatch.Stop();
            // Elapsed ticks are Stopwatch ticks, whose length follows Stopwatch.Frequency.
            IncrementBy(m_Stopwatch.ElapsedTicks);
        }
        #endregion
        #endregion        
    }
}
