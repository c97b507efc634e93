/*
 * Converts declaration type lookups between the service DTO and the domain entity, with
 * ValueInjecter copying each property that matches by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationTypeLookupDtoMapper
    {
        public static ICdsDeclarationTypeLookup ToDomain(this CdsDeclarationTypeLookupDto dto,
                                                         IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creating the entity through the provider with dto.Id ties it to the DTO's identity.
            // A null DTO throws before anything is created.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTypeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsDeclarationTypeLookupDto ToDto(this ICdsDeclarationTypeLookup domain)
        {
            var resultDto = new CdsDeclarationTypeLookupDto();
            resultDto.InjectFrom(domain);
            // Runs last, so the DTO's Id equals domain.Id even if the injection skipped or changed
            // it.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
