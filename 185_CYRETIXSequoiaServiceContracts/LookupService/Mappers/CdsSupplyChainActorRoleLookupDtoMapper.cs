/*
 * Converts supply chain actor role lookups both ways between the service DTO and the domain
 * entity, with ValueInjecter copying the properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsSupplyChainActorRoleLookupDtoMapper
    {
        public static ICdsSupplyChainActorRoleLookup ToDomain(this CdsSupplyChainActorRoleLookupDto dto,
                                                              IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id keys the entity created by the provider, and the injection then fills
            // the remaining matches; a null DTO throws at this line.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActorRoleLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsSupplyChainActorRoleLookupDto ToDto(this ICdsSupplyChainActorRoleLookup domain)
        {
            var resultDto = new CdsSupplyChainActorRoleLookupDto();
            resultDto.InjectFrom(domain);
            // Assigned after the injection so the DTO always ends with the domain entity's Id.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
