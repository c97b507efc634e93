using CYRETIX.Sequoia.Service.Common.PerformanceCounters;

namespace CYRETIX.Sequoia.AopAspects.Critical
{
    /// <summary>
    /// Written for the build: the performance counters of the NCTS service operation it marks, under the name its callers use
    /// (the same operation behaviour as <see cref="SequoiaPerformanceCountersAttribute"/>).
    /// </summary>
    public class MeasurePerformanceNctsAttribute : SequoiaPerformanceCountersAttribute
    {
    }
}
