using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ValuationAdjustmentCodeLookupDtoMapper
    {
        public static IValuationAdjustmentCodeLookup ToDomain(this ValuationAdjustmentCodeLookupDto valuationAdjustmentCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IValuationAdjustmentCodeLookup>(valuationAdjustmentCodeLookupDto.Id);

            sequoiaEntity.InjectFrom(valuationAdjustmentCodeLookupDto);

            return sequoiaEntity;
        }

        public static ValuationAdjustmentCodeLookupDto ToDto(this IValuationAdjustmentCodeLookup domain)
        {
            var dto = new ValuationAdjustmentCodeLookupDto();

            dto.InjectFrom(domain);
            // Assigned after the copy, so the returned Id is always the domain entity's.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
