/*
 * Pairs a counter definition with the context value and flags that decide which wrappers the
 * repository builds and whether it zeroes them.
 */
using System.Diagnostics;

namespace CYRETIX.Common.PerformanceCounters
{
    public class CounterCreationDataEx
    {
        #region Public Properties

        public string ContextValue { get; set; }

        public bool ResetOnRestart { get; set; }

        public bool CanIncrement { get; set; }

        public bool CanDecrement { get; set; }

        public CounterCreationData CounterCreationData { get; set; }

        public CounterCreationData BaseCounterCreationData { get; set; }

        #endregion
    }
}
