/*
 * Exposes the repository holding a category's counters and definitions.
 */
namespace CYRETIX.Common.PerformanceCounters
{
    public interface IPerformanceCounterManager
    {
        #region Properties

        IPerformanceCountersRepository PerformanceCountersRepository { get; }

        #endregion
    }
}
