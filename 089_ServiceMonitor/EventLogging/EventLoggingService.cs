/*
 * Receives event-logging calls through the IEventLoggingService contract and stamps each event
 * with the licence holder's name and the organisation identifier. It then maps the event to a
 * domain entity and passes it to the event-logging data provider. Failures are logged and
 * swallowed, so a caller never gets a fault back from LogEvent.
 */
using CYRETIX.Common.Licensing;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.EventLogging;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.ServiceContracts;
using CYRETIX.Common.Logging;
using System;
using System.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
	/// <summary>
	/// PerCall gives each incoming call its own instance, so no per-request state stays on the
	/// instance between calls.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public class EventLoggingService : IEventLoggingService
	{
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		private readonly IEventLoggingDataProvider m_EventLoggingDataProvider;
		private readonly SequoiaLicense m_SequoiaLicense;
		private readonly OrganisationIdentifierReader m_OrganisationIdentifierReader;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public EventLoggingService(
			IEventLoggingDataProvider eventLoggingDataProvider,
			SequoiaLicense sequoiaLicense,
			OrganisationIdentifierReader organisationIdentifierReader,
			IDomainEntitiesProvider domainEntitiesProvider
			)
		{
			m_EventLoggingDataProvider = eventLoggingDataProvider;
			m_SequoiaLicense = sequoiaLicense;
			m_OrganisationIdentifierReader = organisationIdentifierReader;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public void LogEvent(LogEventRequest loggingEventRequest)
		{
			try
			{
				// Both organisation fields are overwritten before mapping, so any values the
				// caller put in the DTO are replaced.
				loggingEventRequest.LogEventDto.OrganisationName = m_SequoiaLicense.IssuedTo;
				loggingEventRequest.LogEventDto.OrganisationId = m_OrganisationIdentifierReader.OrganisationIdentifier;
				var entity = LogEventDtoMapper.ToDomain(loggingEventRequest.LogEventDto, m_DomainEntitiesProvider);
				m_EventLoggingDataProvider.AddEvent(entity);
				Logger.Trace(_ => _.Message("Cached LogEvent:[{0}]", loggingEventRequest.LogEventDto.ToDebugString()));
			}
			catch (Exception exception)
			{
				// Any exception from stamping, mapping or storing ends here and is only logged, so
				// that event is not stored.
				Logger.Error(_ => _.Message("Unexpected error while processing LogEvent Request:[{0}]", loggingEventRequest.ToDebugString()).Exception(exception));
			}
		}
	}
}
