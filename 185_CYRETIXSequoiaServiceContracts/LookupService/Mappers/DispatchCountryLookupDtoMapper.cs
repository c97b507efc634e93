	/*
	 * Converts dispatch country lookups between DTO and domain entity in both directions. It
	 * copies DispatchCountryLookupId and Id between the two types, along with Name, Code and
	 * ValidFrom.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
	    public static class DispatchCountryLookupDtoMapper
	    {
			public static IDispatchCountryLookup ToDomain(this DispatchCountryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				// The provider is asked for the entity with the DTO id. A null dto or provider
				// throws NullReferenceException on this line.
				var domain = domainEntitiesProvider.CreateSequoiaEntity<IDispatchCountryLookup>(dto.DispatchCountryLookupId);
			    domain.Name = dto.Name;
				domain.Code = dto.Code;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

		    /// <summary>
		    /// Each call builds a new DTO, and a null domain throws when Id is read.
		    /// </summary>
		    public static DispatchCountryLookupDto ToDto(this IDispatchCountryLookup domain)
		    {
			    return new DispatchCountryLookupDto
			    {
					DispatchCountryLookupId = domain.Id,
				    Name = domain.Name,
				    Code = domain.Code,
				    ValidFrom = domain.ValidFrom
			    };
			}
	    }
	}
