/*
 * Registers and unregisters performance counters by name.
 */
namespace CYRETIX.Common.PerformanceCounters
{
    public interface IPerformanceCountersInstaller
    {
        void Register(string name, string desciption);
        void UnRegister(string name);
    }
}
