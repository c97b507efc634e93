/*
 * Defines the ServiceStack request DTO bound to POST /Logging, which carries one required
 * LogEventDto. It also defines the empty response DTO returned after hand-off.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
using ServiceStack;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
	[DataContract]
	[Api("This will log some details")]
	[Route("/Logging", "POST")]
	public class EventLoggingRequest
	{
		[DataMember]
		[ApiMember(Description = "LogEvent Dto", IsRequired = true)]
		public LogEventDto LogEvent { get; set; }
	}

	[DataContract]
	public class EventLoggingResponse
	{

	}

}
