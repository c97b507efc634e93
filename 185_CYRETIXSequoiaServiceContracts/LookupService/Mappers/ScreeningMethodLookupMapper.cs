using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ScreeningMethodLookupMapper
    {
        public static CsdScreeningMethodLookupDto ToDto(this ICsdScreeningMethodLookup domainObject)
        {
            CsdScreeningMethodLookupDto messageDto = new CsdScreeningMethodLookupDto();
            messageDto.InjectFrom(domainObject);
            return messageDto;
        }
        public static ICsdScreeningMethodLookup ToDomain(this CsdScreeningMethodLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICsdScreeningMethodLookup domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICsdScreeningMethodLookup>(dto.Id);
            // Injected values replace whatever the provider set on matching properties.
            domainObject.InjectFrom(dto);
            return domainObject;
        }
    }
}
