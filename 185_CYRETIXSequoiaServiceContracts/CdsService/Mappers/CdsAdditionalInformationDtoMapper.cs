/*
 * Converts Cds additional information between the contract DTO and the domain entity by copying
 * same-named members with ValueInjecter and setting the identifier by hand.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsAdditionalInformationDtoMapper
	{
		public static ICdsAdditionalInformation ToDomain(this CdsAdditionalInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The provider builds the entity with the DTO's identifier before the other values are
			// injected.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>(dto.CdsAdditionalInformationId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsAdditionalInformationDto ToDto(this ICdsAdditionalInformation domain)
		{
			var dto = new CdsAdditionalInformationDto();
			dto.InjectFrom(domain);
			// The domain `Id` and the DTO's identifier have different names, so the by-name
			// injection above does not copy it.
			dto.CdsAdditionalInformationId = domain.Id;

			
			
						return dto;
		}
	}
}
