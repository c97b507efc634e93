/*
 * Creates an IE3N09 response entity from its Helios DTO, copying the notification and scheduled
 * control date-times into an entity obtained from the domain entities provider. A null DTO returns
 * null before the provider is used, and no entity-to-DTO direction is defined here.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3N09HeliosDtoMapper
	{
		#region Public Methods

	    public static IIcsResponseIE3N09 ToDomain(this IcsResponseIE3N09HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N09>();
            r.NotificationDateAndTime = publicDto.NotificationDateAndTime;
            r.ScheduledControlDateAndTime = publicDto.ScheduledControlDateAndTime;			
			return r;
		}
		#endregion Public Methods
	}
}
