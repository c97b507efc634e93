	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
	    public static class DestinationCountryLookupDtoMapper
	    {
			public static IDestinationCountryLookup ToDomain(this DestinationCountryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				// The entity comes from the provider for the DTO id, then Name, Code and ValidFrom
				// are overwritten. A null dto or provider throws here.
				var domain = domainEntitiesProvider.CreateSequoiaEntity<IDestinationCountryLookup>(dto.DestinationCountryLookupId);
	            domain.Name = dto.Name;
				domain.Code = dto.Code;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

		    public static DestinationCountryLookupDto ToDto(this IDestinationCountryLookup domain)
		    {
			    return new DestinationCountryLookupDto
			    {
					DestinationCountryLookupId = domain.Id,
				    Name = domain.Name,
				    Code = domain.Code,
				    ValidFrom = domain.ValidFrom
			    };
			}
	    }
	}
