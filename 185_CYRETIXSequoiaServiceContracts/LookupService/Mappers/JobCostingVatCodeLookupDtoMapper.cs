/*
 * Translates job costing VAT code lookups to and from their DTO, creating the domain side through
 * the entities provider and copying values with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingVatCodeLookupDtoMapper
    {
        public static IJobCostingVatCodeLookup ToDomain(this JobCostingVatCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation uses dto.Id; InjectFrom then fills the entity's remaining matching
            // properties.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingVatCodeLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static JobCostingVatCodeLookupDto ToDto(this IJobCostingVatCodeLookup domain)
        {
            var dto = new JobCostingVatCodeLookupDto();
            dto.InjectFrom(domain);
            // Id is set explicitly after injection, so the DTO always holds the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
