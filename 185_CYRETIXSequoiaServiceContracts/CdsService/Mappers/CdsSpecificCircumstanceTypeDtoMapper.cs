using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsSpecificCircumstanceTypeDtoMapper
    {
        public static ICdsSpecificCircumstanceType ToDomain(this CdsSpecificCircumstanceTypeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsSpecificCircumstanceType>(dto.CdsSpecificCircumstanceTypeId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsSpecificCircumstanceTypeDto ToDto(this ICdsSpecificCircumstanceType domain)
        {
            var dto = new CdsSpecificCircumstanceTypeDto();

            dto.InjectFrom(domain);

            // It is assigned last, after injection, so the DTO key always matches the domain Id.
            dto.CdsSpecificCircumstanceTypeId = domain.Id;

            return dto;
        }
    }
}
