/*
 * Converts a transit guarantee and its list of amounts between DTO and domain form, passing each
 * amount to TransitGuaranteeAmountDtoMapper. Unlike the other list mappings here, both directions
 * assign a fresh list before filling it.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class TransitGuaranteeDtoMapper
	{
	    public static ITransitGuarantee ToDomain(this TransitGuaranteeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransitGuarantee>(dto.TransitGuaranteeId);
			domain.InjectFrom(dto);
		    // Assigned after InjectFrom so the entity always ends with a new list holding only
		    // converted amounts; when dto.Amounts is null the list stays empty rather than null.
		    domain.Amounts = new List<ITransitGuaranteeAmount>();
            if (dto.Amounts != null)
		    { 
		        foreach (var item in dto.Amounts)
		            domain.Amounts.Add(item.ToDomain(domainEntitiesProvider));
            }
            return domain;
        }

		public static TransitGuaranteeDto ToDto(this ITransitGuarantee domain)
		{
			var dto = new TransitGuaranteeDto();
			dto.InjectFrom(domain);
			dto.TransitGuaranteeId = domain.Id;

		    // Same as the inbound direction: a null domain.Amounts gives an empty DTO list, never
		    // null.
		    dto.Amounts = new List<TransitGuaranteeAmountDto>();
		    if (domain.Amounts != null)
		    { 
		        foreach (var item in domain.Amounts)
		            dto.Amounts.Add(item.ToDto());
		    }

            return dto;
		}

	}
}
