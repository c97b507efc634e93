/*
 * Exposes a ServiceStack endpoint that takes an EventLoggingRequest, wraps its LogEvent DTO in a
 * LogEventRequest and passes it to the IEventLoggingServiceImpl resolved from the Unity container.
 * It then returns an empty response.
 */
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
using Microsoft.Practices.Unity;
using ServiceStack;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
	public class EventLoggingInteropService : ServiceStack.Service
	{
		private IUnityContainer m_UnityContainer;
		private IEventLoggingServiceImpl m_EventLoggingServiceImpl;

		public EventLoggingInteropService(IUnityContainer unityContainer)
		{
			m_EventLoggingServiceImpl = unityContainer.Resolve<IEventLoggingServiceImpl>();
		}

        public EventLoggingResponse Any(EventLoggingRequest request)
		{
		    var logEventRequest = new Service.Contracts.EventLoggingService.DataContracts.LogEventRequest()
		        {
		            LogEventDto = request.LogEvent
		        };
            // With EventLoggingServiceImpl resolved, this call only queues the event, so the
            // response is sent before anything is stored.
            m_EventLoggingServiceImpl.LogEvent(logEventRequest);


            return new EventLoggingResponse();
		}

	}
}
