namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.ServiceContracts
{
    using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;

    using System.ServiceModel;

    /// <summary>
    /// Provides the immediate event logging service.
    /// </summary>
    [ServiceContract]
    public interface IEventLoggingService
    {
        /// <summary>
        /// Logs an event.
        /// </summary>
        /// <param name="logEventRequest">Event log request</param>
        /// <remarks>
        /// OneWay means, no response is returned.
        /// </remarks>
        [OperationContract(IsOneWay = true)]
        void LogEvent(LogEventRequest logEventRequest);
    }

    /// <summary>
    /// Provides the event log upload service.
    /// </summary>
    [ServiceContract]
    public interface IEventLoggingUploadService
    {
        /// <summary>
        /// Logs multiple events.
        /// </summary>
        /// <param name="logEventsRequest">Event log request</param>
        [OperationContract]
        LogEventsResponse LogEvents(LogEventsRequest logEventsRequest);
    }
}
