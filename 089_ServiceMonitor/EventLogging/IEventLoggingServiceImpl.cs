using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
    /// <summary>
    /// The interface of the Event Logging Service's behaviour class.  Implemented by the specific 
    /// implementation of the Event Logging service, provided by a Specific Service Installation.
    /// </summary>
    public interface IEventLoggingServiceImpl
    {
        /// <summary>
        /// Method called by the service instance on receipt of a log event request
        /// </summary>
        /// <param name="loggingEventRequest">The log event request.</param>
        void LogEvent(LogEventRequest loggingEventRequest);
    }
}
