/*
 * WCF service-host extension contract that exposes a settable performance counter manager for the
 * host.
 */
using System.ServiceModel;
using CYRETIX.Common.PerformanceCounters;

namespace CYRETIX.Sequoia.Service.Common.PerformanceCounters 
{
    public interface IPerformanceCountersExtension : IExtension<ServiceHostBase>
    {
        IPerformanceCounterManager PerformanceCounterManager { get; set; }
    }
}
