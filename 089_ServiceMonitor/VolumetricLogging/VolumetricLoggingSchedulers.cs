// Written for the build: the scheduler contracts that ServiceMonitorServiceHost resolves from its container and disposes on stop.
using System;

namespace CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging
{
    public interface IVolumetricLoggingTxScheduler : IDisposable
    {
    }

    public interface IVolumetricLoggingMaintenceScheduler : IDisposable
    {
    }
}
