	/*
	 * Maps customs office transit lookups both ways between DTO and domain entity. It uses the
	 * same members as the exit variant: id, ReferenceNumber, OfficeName and ValidFrom.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
		public static class CtcCustomsOfficeTransitLookupDtoMapper
		{
			/// <summary>
			/// Both dto and domainEntitiesProvider must be non-null. The entity is obtained from
			/// the provider with the DTO id before any member is set.
			/// </summary>
			public static ICtcCustomsOfficeTransitLookup ToDomain(this CtcCustomsOfficeTransitLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcCustomsOfficeTransitLookup>(dto.CtcCustomsOfficeTransitLookupId);
				domain.ReferenceNumber = dto.ReferenceNumber;
				domain.OfficeName = dto.OfficeName;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

			/// <summary>
			/// Each call builds a fresh DTO. A null domain throws when Id is read.
			/// </summary>
			public static CtcCustomsOfficeTransitLookupDto ToDto(this ICtcCustomsOfficeTransitLookup domain)
			{
				return new CtcCustomsOfficeTransitLookupDto
				{
					CtcCustomsOfficeTransitLookupId = domain.Id,
					ReferenceNumber = domain.ReferenceNumber,
					OfficeName = domain.OfficeName,
					ValidFrom = domain.ValidFrom
				};
			}
		}
	}
