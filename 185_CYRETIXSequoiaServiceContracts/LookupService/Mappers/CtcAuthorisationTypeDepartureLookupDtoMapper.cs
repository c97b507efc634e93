	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

	namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
	{
		public static class CtcAuthorisationTypeDepartureLookupDtoMapper
		{
			public static ICtcAuthorisationTypeDepartureLookup ToDomain(this CtcAuthorisationTypeDepartureLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
			{
				var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisationTypeDepartureLookup>(dto.CtcAuthorisationTypeDepartureLookupId);
				domain.Code = dto.Code;
				domain.Description = dto.Description;
				domain.ValidFrom = dto.ValidFrom;
				return domain;
			}

			/// <summary>
			/// A null domain throws NullReferenceException when its Id is read.
			/// </summary>
			public static CtcAuthorisationTypeDepartureLookupDto ToDto(this ICtcAuthorisationTypeDepartureLookup domain)
			{
				return new CtcAuthorisationTypeDepartureLookupDto
				{
					CtcAuthorisationTypeDepartureLookupId = domain.Id,
					Code = domain.Code,
					Description = domain.Description,
					ValidFrom = domain.ValidFrom
				};
			}
		}
	}
