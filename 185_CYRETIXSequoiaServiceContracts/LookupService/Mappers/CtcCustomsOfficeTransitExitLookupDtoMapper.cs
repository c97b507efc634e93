	/*
	 * Translates customs office transit exit lookups between DTO and domain form. These lookups
	 * carry ReferenceNumber and OfficeName instead of Code and Description.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
		public static class CtcCustomsOfficeTransitExitLookupDtoMapper
		{
			public static ICtcCustomsOfficeTransitExitLookup ToDomain(this CtcCustomsOfficeTransitExitLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				// The provider receives the DTO id and returns the entity that the three
				// assignments below fill in. A null dto fails here with NullReferenceException.
				var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcCustomsOfficeTransitExitLookup>(dto.CtcCustomsOfficeTransitExitLookupId);
				domain.ReferenceNumber = dto.ReferenceNumber;
				domain.OfficeName = dto.OfficeName;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

			public static CtcCustomsOfficeTransitExitLookupDto ToDto(this ICtcCustomsOfficeTransitExitLookup domain)
			{
				// The domain Id goes into CtcCustomsOfficeTransitExitLookupId.
				return new CtcCustomsOfficeTransitExitLookupDto
				{
					CtcCustomsOfficeTransitExitLookupId = domain.Id,
					ReferenceNumber = domain.ReferenceNumber,
					OfficeName = domain.OfficeName,
					ValidFrom = domain.ValidFrom
				};
			}
		}
	}
