namespace CYRETIX.Common.PerformanceCounters
{
    public interface IIncrementingPerformanceCounter : IPerformanceCounter
    {
        /// <summary>
        /// Increments the current value by 1.
        /// </summary>
        long Increment();
    }
}
