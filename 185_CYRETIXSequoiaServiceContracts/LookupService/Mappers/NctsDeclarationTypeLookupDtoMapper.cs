/*
 * Maps the NctsDeclarationType lookup between DTO and domain entity by ValueInjecter copying of
 * same-named, same-typed properties. The provider creates the entity keyed by the DTO's Id before
 * the injection. ToDto fills a fresh DTO by injection and finishes by setting Id from the entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsDeclarationTypeLookupDtoMapper
    {
        public static INctsDeclarationTypeLookup ToDomain(this NctsDeclarationTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsDeclarationTypeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationTypeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsDeclarationTypeLookupDto ToDto(this INctsDeclarationTypeLookup domain)
        {
            NctsDeclarationTypeLookupDto dto = new NctsDeclarationTypeLookupDto();

            dto.InjectFrom(domain);

            // Done after InjectFrom so the entity's Id is the final value.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
