/*
 * Extension methods converting log events between the wire DTO and the domain entity with
 * ValueInjecter, which copies properties whose names and types match.
 */
namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
	using Omu.ValueInjecter;

	public static class LogEventDtoMapper
	{
		public static ILogEvent ToDomain(this LogEventDto logEventDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// ILogEvent is an interface, so the entity comes from the provider and is then filled
			// from the DTO.
			var logEvent = domainEntitiesProvider.CreateSequoiaEntity<ILogEvent>();
			logEvent.InjectFrom(logEventDto);
			return logEvent;
		}

		public static LogEventDto ToDto(this ILogEvent logEvent)
		{
			var dto = new LogEventDto();
			dto.InjectFrom(logEvent);
			return dto;
		}
	}
}
