/*
 * Declares batch event upload: a LogEventsRequest in, a LogEventsResponse back, without extending
 * IServiceClient.
 */
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.EventLoggingService
{
    public interface IEventLoggingUploadServiceClient
    {
        LogEventsResponse LogEvents(LogEventsRequest logEventsRequest);
    }
}
