using System.Timers;
using Timer = System.Timers.Timer;


namespace CYRETIX.Sequoia.ServiceMonitor
{
    /// <summary>
    /// Interface for a class that monitors one or more Windows Services
    /// and restarts them if they are not running.
    /// </summary>
    interface IServiceMonitor
    {
        /// <summary>
        /// Start monitoring.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop monitoring.
        /// </summary>
        void Stop();
    }
}
