using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsArrivalEnRouteEventDtoMapper
	{
	    public static INctsArrivalEnRouteEvent ToDomain(this NctsArrivalEnRouteEventDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsArrivalEnRouteEvent>(dto.NctsArrivalEnRouteEventId);
			domain.InjectFrom(dto);

		    // Seals are added one by one to the entity's existing Seals collection, so that
		    // collection is filled rather than replaced.
		    if (dto.Seals != null)
		    { 
		        foreach (var item in dto.Seals)
		            domain.Seals.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.Country != null)
		    {
		        domain.Country = dto.Country.ToDomain(domainEntitiesProvider);
		    }

            if (dto.Incident != null)
		    {
		        domain.Incident = dto.Incident.ToDomain(domainEntitiesProvider);
		    }

            if (dto.Transhipment != null)
		    {
		        domain.Transhipment = dto.Transhipment.ToDomain(domainEntitiesProvider);
		    }
            return domain;
        }

		public static NctsArrivalEnRouteEventDto ToDto(this INctsArrivalEnRouteEvent domain)
		{
			var dto = new NctsArrivalEnRouteEventDto();
			dto.InjectFrom(domain);
			// NctsArrivalEnRouteEventId does not match the name Id, so InjectFrom leaves it unset
			// and the key is copied explicitly.
			dto.NctsArrivalEnRouteEventId = domain.Id;

		    if (domain.Seals != null)
		    { 
		        foreach (var item in domain.Seals)
		            dto.Seals.Add(item.ToDto());
		    }

		    if (domain.Country != null)
		    {
		        dto.Country = domain.Country.ToDto();
		    }

		    if (domain.Incident != null)
		    {
		        dto.Incident = domain.Incident.ToDto();
		    }

		    if (domain.Transhipment != null)
		    {
		        dto.Transhipment = domain.Transhipment.ToDto();
		    }

            return dto;
		}

	}
}
