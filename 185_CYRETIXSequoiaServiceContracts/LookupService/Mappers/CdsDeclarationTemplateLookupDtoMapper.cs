using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationTemplateLookupDtoMapper
    {
        public static ICdsDeclarationTemplateLookup ToDomain(
            this CdsDeclarationTemplateLookupDto distributedClientSettingLookupDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by the incoming DTO's Id. InjectFrom then
            // copies the other properties whose names and types match.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTemplateLookup>(
                distributedClientSettingLookupDto.Id);
            resultDomain.InjectFrom(distributedClientSettingLookupDto);
            return resultDomain;
        }

        public static CdsDeclarationTemplateLookupDto ToDto(this ICdsDeclarationTemplateLookup domain)
        {
            var resultDto = new CdsDeclarationTemplateLookupDto();
            resultDto.InjectFrom(domain);
            // Runs after the injection, so the domain Id is the final value on the DTO.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
