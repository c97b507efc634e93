/*
 * Creates an IE3N03 response entity from its Helios DTO through the domain entities provider,
 * copying only the completion date and time. A null DTO yields null, and there is no outbound
 * direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3N03HeliosDtoMapper
	{
		#region Public Methods

	    public static IIcsResponseIE3N03 ToDomain(this IcsResponseIE3N03HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N03>();
            r.CompletionDateAndTime = publicDto.CompletionDateAndTime;
			return r;
		}
		#endregion Public Methods
	}
}
