/*
 * Contract for one category: its name, the extended definitions used to register it, and the
 * counter wrappers built from them.
 */
using System.Collections.Generic;

namespace CYRETIX.Common.PerformanceCounters
{
    public interface IPerformanceCountersRepository
    {
        #region Properties

        string CategoryName { get; }

        IList<IPerformanceCounter> PerformanceCounters { get; }

        #endregion

        #region CounterCreationDataCollection

        CounterCreationDataCollectionEx CounterCreationDataCollectionEx { get; }

        #endregion
    }
}
