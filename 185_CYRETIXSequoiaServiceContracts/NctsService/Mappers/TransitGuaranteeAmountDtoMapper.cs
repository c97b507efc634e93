/*
 * Maps a transit guarantee amount between DTO and domain entity, and is called for each element of
 * a transit guarantee's Amounts list. InjectFrom copies the same-named properties, and the key is
 * exchanged between TransitGuaranteeAmountId and Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class TransitGuaranteeAmountDtoMapper
	{
	    public static ITransitGuaranteeAmount ToDomain(this TransitGuaranteeAmountDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransitGuaranteeAmount>(dto.TransitGuaranteeAmountId);
			domain.InjectFrom(dto);
            return domain;
        }

		public static TransitGuaranteeAmountDto ToDto(this ITransitGuaranteeAmount domain)
		{
			var dto = new TransitGuaranteeAmountDto();
			dto.InjectFrom(domain);
			dto.TransitGuaranteeAmountId = domain.Id;

            return dto;
		}

	}
}
