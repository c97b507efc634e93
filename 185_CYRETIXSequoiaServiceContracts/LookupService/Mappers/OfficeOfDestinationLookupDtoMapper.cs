	/*
	 * Translates office of destination lookups between DTO and domain entity in both directions.
	 * The members carried are OfficeName, ReferenceNumber and ValidFrom, keyed by
	 * OfficeOfDestinationLookupId.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
	    public static class OfficeOfDestinationLookupDtoMapper
	    {
			public static IOfficeOfDestinationLookup ToDomain(this OfficeOfDestinationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				// The entity is obtained from the provider with the DTO id before its three
				// members are overwritten. A null dto or provider throws here.
				var domain = domainEntitiesProvider.CreateSequoiaEntity<IOfficeOfDestinationLookup>(dto.OfficeOfDestinationLookupId);
	            domain.OfficeName = dto.OfficeName;
				domain.ReferenceNumber = dto.ReferenceNumber;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

		    /// <summary>
		    /// A null domain throws when Id is read. Otherwise a new DTO is returned with the
		    /// domain Id in OfficeOfDestinationLookupId.
		    /// </summary>
		    public static OfficeOfDestinationLookupDto ToDto(this IOfficeOfDestinationLookup domain)
		    {
			    return new OfficeOfDestinationLookupDto
			    {
					OfficeOfDestinationLookupId = domain.Id,
					OfficeName = domain.OfficeName,
					ReferenceNumber = domain.ReferenceNumber,
				    ValidFrom = domain.ValidFrom
			    };
			}
	    }
	}
