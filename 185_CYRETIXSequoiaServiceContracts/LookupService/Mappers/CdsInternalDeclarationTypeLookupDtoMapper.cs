using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsInternalDeclarationTypeLookupDtoMapper
    {
        public static ICdsInternalDeclarationTypeLookup ToDomain(this CdsInternalDeclarationTypeLookupDto dto,
                                                                 IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id keys the new entity before InjectFrom copies the rest; a null DTO
            // throws here first.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsInternalDeclarationTypeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsInternalDeclarationTypeLookupDto ToDto(this ICdsInternalDeclarationTypeLookup domainObject)
        {
            var resultDto = new CdsInternalDeclarationTypeLookupDto();
            // Nothing is set after this, so the DTO's Id is whatever the injection takes from
            // domainObject.
            resultDto.InjectFrom(domainObject);
            return resultDto;
        }
    }
}
