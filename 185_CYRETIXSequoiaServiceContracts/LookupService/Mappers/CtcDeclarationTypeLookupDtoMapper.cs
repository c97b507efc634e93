	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
		public static class CtcDeclarationTypeLookupDtoMapper
		{
			public static ICtcDeclarationTypeLookup ToDomain(this CtcDeclarationTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTypeLookup>(dto.CtcDeclarationTypeLookupId);
				domain.Code = dto.Code;
				domain.Description = dto.Description;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

			/// <summary>
			/// A null domain throws NullReferenceException.
			/// </summary>
			public static CtcDeclarationTypeLookupDto ToDto(this ICtcDeclarationTypeLookup domain)
			{
				return new CtcDeclarationTypeLookupDto
				{
					CtcDeclarationTypeLookupId = domain.Id,
					Code = domain.Code,
					Description = domain.Description,
					ValidFrom = domain.ValidFrom
				};
			}
		}
	}
