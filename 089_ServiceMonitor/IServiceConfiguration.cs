using System.Collections.Generic;

namespace CYRETIX.Sequoia.ServiceMonitor
{
    /// <summary>
    /// Interface for a class that provides config info for the an IServiceMonitor
    /// </summary>
    public interface IServiceConfiguration
    {
        double PollInterval { get; }
        List<ServiceInfo> ServicesToMonitor { get; }
    }
}
