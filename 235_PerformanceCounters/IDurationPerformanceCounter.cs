/*
 * Counter contract for timed samples: Start, End, base value.
 */
namespace CYRETIX.Common.PerformanceCounters
{
    public interface IDurationPerformanceCounter : IPerformanceCounter
    {
        long ValueBase { get; }
        void Start();
        void End();
    }
}
