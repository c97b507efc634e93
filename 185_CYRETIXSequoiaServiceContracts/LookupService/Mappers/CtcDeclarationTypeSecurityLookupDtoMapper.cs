	/*
	 * Maps declaration type security lookups between DTO and domain entity in both directions. It
	 * copies the id, Code, Description and ValidFrom one member at a time.
	 */
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
		public static class CtcDeclarationTypeSecurityLookupDtoMapper
		{
			public static ICtcDeclarationTypeSecurityLookup ToDomain(this CtcDeclarationTypeSecurityLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				// The provider must be non-null. It is asked for the entity with the DTO id, and
				// the copies that follow overwrite only the three data members.
				var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTypeSecurityLookup>(dto.CtcDeclarationTypeSecurityLookupId);
				domain.Code = dto.Code;
				domain.Description = dto.Description;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

			public static CtcDeclarationTypeSecurityLookupDto ToDto(this ICtcDeclarationTypeSecurityLookup domain)
			{
				return new CtcDeclarationTypeSecurityLookupDto
				{
					CtcDeclarationTypeSecurityLookupId = domain.Id,
					Code = domain.Code,
					Description = domain.Description,
					ValidFrom = domain.ValidFrom
				};
			}
		}
	}
