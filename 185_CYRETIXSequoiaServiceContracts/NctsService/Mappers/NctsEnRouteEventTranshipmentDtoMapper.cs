/*
 * Converts a transhipment on an en-route event between DTO and domain form. Properties with
 * matching names travel by InjectFrom, and the key is carried by NctsEnRouteEventTranshipmentId on
 * the DTO and Id on the entity. The containers list and the transport and endorsement countries
 * are converted through their own mappers, with null parts skipped.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsEnRouteEventTranshipmentDtoMapper
	{
	    public static INctsEnRouteEventTranshipment ToDomain(this NctsEnRouteEventTranshipmentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsEnRouteEventTranshipment>(dto.NctsEnRouteEventTranshipmentId);
			domain.InjectFrom(dto);

		    // Each container DTO becomes one entity appended to domain.Containers; a null list
		    // adds none.
		    if (dto.Containers != null)
		    { 
		        foreach (var item in dto.Containers)
		            domain.Containers.Add(item.ToDomain(domainEntitiesProvider));
            }
            if (dto.TransportCountry != null)
		    {
		        domain.TransportCountry = dto.TransportCountry.ToDomain(domainEntitiesProvider);
		    }

            if (dto.EndorsementCountry != null)
		    {
		        domain.EndorsementCountry = dto.EndorsementCountry.ToDomain(domainEntitiesProvider);
		    }

            return domain;
        }

		public static NctsEnRouteEventTranshipmentDto ToDto(this INctsEnRouteEventTranshipment domain)
		{
			var dto = new NctsEnRouteEventTranshipmentDto();
			dto.InjectFrom(domain);
			dto.NctsEnRouteEventTranshipmentId = domain.Id;

		    if (domain.Containers != null)
		    { 
		        foreach (var item in domain.Containers)
		            dto.Containers.Add(item.ToDto());
		    }

		    if (domain.TransportCountry != null)
		    {
		        dto.TransportCountry = domain.TransportCountry.ToDto();
		    }

		    // The endorsement and transport countries are separate conversions, so either may be
		    // set while the other stays null.
		    if (domain.EndorsementCountry != null)
		    {
		        dto.EndorsementCountry = domain.EndorsementCountry.ToDto();
		    }

            return dto;
		}

	}
}
