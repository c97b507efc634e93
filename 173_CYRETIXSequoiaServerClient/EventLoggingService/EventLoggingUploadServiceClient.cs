/*
 * Sends a batch of log events to the event logging upload service in one call, with no queueing or
 * retry. Each LogEvents call opens its own disposable proxy and disposes it on return, so any
 * failure from the channel reaches the caller.
 */
namespace CYRETIX.Sequoia.Server.Client.EventLoggingService
{
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
  using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
  using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.ServiceContracts;
  using System.Reflection;
  using System.ServiceModel;
  using System.ServiceModel.Channels;

  public class EventLoggingUploadServiceClient : ServiceClient<IEventLoggingUploadService>, IEventLoggingUploadServiceClient
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Uses the same default endpoint configuration name as EventLoggingServiceClient.
    /// </summary>
    public EventLoggingUploadServiceClient()
      : this(EndpointConfigurationNames.EventLoggingService)
    {
      Logger.Debug(_ => _.Message("Creating endpoint using default configuration endpoint name:[{0}]", EndpointConfigurationNames.EventLoggingService));
    }

    public EventLoggingUploadServiceClient(string configurationEndPointName)
      : base(configurationEndPointName)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint name:[{0}]", configurationEndPointName);
    }

    public EventLoggingUploadServiceClient(string configurationEndPointName, ICredential credential)
      : base(configurationEndPointName, credential)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Builds the channel from the given binding and address instead of a configuration name.
    /// </summary>
    public EventLoggingUploadServiceClient(Binding binding, EndpointAddress endpointAddress)
      : base(binding, endpointAddress)
    {
      Logger.DebugFormat("Creating a new EventLoggingServiceClient using endpoint address:[{0}]", endpointAddress);
    }

    /// <summary>
    /// The service response is handed back as received, without mapping.
    /// </summary>
    public LogEventsResponse LogEvents(LogEventsRequest request)
    {
      using (var proxy = GetDisposableProxy())
      {
        return proxy.Channel.LogEvents(request);
      }
    }
  }
}
