/*
 * Maps an en-route event incident between DTO and domain entity. InjectFrom copies the same-named
 * properties, the key moves between NctsEnRouteEventIncidentId and Id, and the endorsement country
 * is converted separately through its own mapper when present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsEnRouteEventIncidentDtoMapper
	{
	    public static INctsEnRouteEventIncident ToDomain(this NctsEnRouteEventIncidentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsEnRouteEventIncident>(dto.NctsEnRouteEventIncidentId);
			domain.InjectFrom(dto);

		    // A null endorsement country is skipped, leaving the entity's value as the factory and
		    // InjectFrom left it.
		    if (dto.EndorsementCountry != null)
		    {
		        domain.EndorsementCountry = dto.EndorsementCountry.ToDomain(domainEntitiesProvider);
		    }

            return domain;
        }

		public static NctsEnRouteEventIncidentDto ToDto(this INctsEnRouteEventIncident domain)
		{
			var dto = new NctsEnRouteEventIncidentDto();
			dto.InjectFrom(domain);
			dto.NctsEnRouteEventIncidentId = domain.Id;

		    if (domain.EndorsementCountry != null)
		    {
		        dto.EndorsementCountry = domain.EndorsementCountry.ToDto();
		    }

            return dto;
		}

	}
}
