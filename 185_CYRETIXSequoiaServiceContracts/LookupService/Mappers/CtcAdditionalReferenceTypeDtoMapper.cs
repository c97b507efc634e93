using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
	public static class CtcAdditionalReferenceTypeDtoMapper
	{
		public static ICtcAdditionalReferenceTypeLookup ToDomain(this CtcAdditionalReferenceTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity comes from the provider keyed by the DTO's id. A null dto throws
			// NullReferenceException on this line, before any field is copied.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcAdditionalReferenceTypeLookup>(dto.CtcAdditionalReferenceTypeLookupId);
			domain.Code = dto.Code;
			domain.Description = dto.Description;
			domain.ValidFrom = dto.ValidFrom;
			return domain;
		}

		public static CtcAdditionalReferenceTypeLookupDto ToDto(this ICtcAdditionalReferenceTypeLookup domain)
		{
			return new CtcAdditionalReferenceTypeLookupDto
			{
				Code = domain.Code,
				Description = domain.Description,
				ValidFrom = domain.ValidFrom,
				CtcAdditionalReferenceTypeLookupId = domain.Id
			};
		}
	}
}
