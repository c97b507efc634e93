using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3N09DtoMapper
    {
        public static IcsResponseIE3N09Dto ToDto(this IIcsResponseIE3N09 domainObject)
        {
            if (domainObject == null) return null;

            var icsResponseIE3N09Dto = new IcsResponseIE3N09Dto();
            icsResponseIE3N09Dto.NotificationDateAndTime = domainObject.NotificationDateAndTime;
            icsResponseIE3N09Dto.ScheduledControlDateAndTime = domainObject.ScheduledControlDateAndTime;
            return icsResponseIE3N09Dto;
        }

        public static IIcsResponseIE3N09 ToDomain(this IcsResponseIE3N09Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // Both date values are copied as they are, with no conversion and no check on their
            // order.
            var icsResponseIE3N09Domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N09>();
            icsResponseIE3N09Domain.NotificationDateAndTime = publicDto.NotificationDateAndTime;
            icsResponseIE3N09Domain.ScheduledControlDateAndTime = publicDto.ScheduledControlDateAndTime;
            return icsResponseIE3N09Domain;
        }
    }
}
