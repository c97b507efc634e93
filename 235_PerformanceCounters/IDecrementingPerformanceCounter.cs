/*
 * Adds a Decrement returning the new value to the counter contract.
 */
namespace CYRETIX.Common.PerformanceCounters
{
    public interface IDecrementingPerformanceCounter : IPerformanceCounter
    {
        long Decrement();
    }
}
