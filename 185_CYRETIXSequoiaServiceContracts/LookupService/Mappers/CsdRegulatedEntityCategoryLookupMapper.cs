using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CsdRegulatedEntityCategoryLookupMapper
    {
        public static CsdRegulatedEntityCategoryLookupDto ToDto(this ICsdRegulatedEntityCategoryLookup domainObject)
        {
            CsdRegulatedEntityCategoryLookupDto messageDto = new CsdRegulatedEntityCategoryLookupDto();
            messageDto.InjectFrom(domainObject);
            return messageDto;
        }
        public static ICsdRegulatedEntityCategoryLookup ToDomain(this CsdRegulatedEntityCategoryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICsdRegulatedEntityCategoryLookup domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICsdRegulatedEntityCategoryLookup>(dto.Id);
            // Injection runs after creation, so matching DTO values replace what the provider put
            // on the entity.
            domainObject.InjectFrom(dto);
            return domainObject;
        }
    }
}
