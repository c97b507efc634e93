/*
 * Converts valuation method lookups both ways. The domain entity comes from the entities provider,
 * created from the DTO's Id, and is filled by ValueInjecter's same-name, same-type copy. The DTO
 * side is filled by the same copy, and then Id is written directly so it always matches the source
 * entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ValuationMethodLookupDtoMapper
    {
        public static IValuationMethodLookup ToDomain(this ValuationMethodLookupDto valuationMethodLookupDto, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation comes first so the copy below has a target.
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IValuationMethodLookup>(valuationMethodLookupDto.Id);

            sequoiaEntity.InjectFrom(valuationMethodLookupDto);

            return sequoiaEntity;
        }

        public static ValuationMethodLookupDto ToDto(this IValuationMethodLookup domain)
        {
            var dto = new ValuationMethodLookupDto();

            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            return dto;
        }
    }
}
