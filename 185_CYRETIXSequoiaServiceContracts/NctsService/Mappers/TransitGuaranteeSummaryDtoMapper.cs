/*
 * Converts a transit guarantee summary between DTO and domain entity using only name-based
 * property copying. The key moves between TransitGuaranteeId and Id.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;


    public static class TransitGuaranteeSummaryDtoMapper
    {
        public static ITransitGuaranteeSummary ToDomain(this TransitGuaranteeSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
	    {
		    // The provider creates the entity from the DTO's TransitGuaranteeId. dto must not be
		    // null.
		    var resultDto = domainEntitiesProvider.CreateSequoiaEntity<ITransitGuaranteeSummary>(dto.TransitGuaranteeId);
            resultDto.InjectFrom(dto);
		    return resultDto;
	    }

        public static TransitGuaranteeSummaryDto ToDto(this ITransitGuaranteeSummary domain)
	    {
		    var dto = new TransitGuaranteeSummaryDto();
            dto.InjectFrom(domain);
		    // Assigned after injection, so the key always reflects the entity's Id even though the
		    // names differ.
		    dto.TransitGuaranteeId = domain.Id;
		    return dto;
	    }
    }
}
