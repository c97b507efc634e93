/*
 * Maps a CDS declaration party between DTO and domain entity in both directions, copying
 * same-named properties and carrying the identifier across explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDeclarationPartyDtoMapper
    {
        public static ICdsDeclarationParty ToDomain(this CdsDeclarationPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The factory builds the entity from the DTO's identifier before anything is injected,
            // so Id is set by this call and not by property copying.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(dto.CdsDeclarationPartyId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static CdsDeclarationPartyDto ToDto(this ICdsDeclarationParty domain)
        {
            var dto = new CdsDeclarationPartyDto();
            dto.InjectFrom(domain);
            // Assigned after injection because Id and CdsDeclarationPartyId differ in name, so
            // name matching cannot pair them.
            dto.CdsDeclarationPartyId = domain.Id;
            return dto;


        }
    }
}
