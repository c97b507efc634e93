/*
 * Declares a service client that logs one event per request and returns nothing.
 */
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.EventLoggingService
{
    public interface IEventLoggingServiceClient : IServiceClient
    {
        void LogEvent(LogEventRequest request);
    }
}
