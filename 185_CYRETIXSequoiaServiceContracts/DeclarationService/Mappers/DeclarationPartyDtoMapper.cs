/*
 * Converts a declaration party between DTO and domain form. ValueInjecter copies the properties
 * whose names match, and the party's key is carried between PartyId on the DTO and Id on the
 * entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationPartyDtoMapper
    {
        public static IDeclarationParty ToDomain(this DeclarationPartyDto declarationPartyDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var declarationParty = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationParty>(declarationPartyDto.PartyId);
            declarationParty.InjectFrom(declarationPartyDto);
            // Assigned after InjectFrom so that Id holds PartyId; for example, PartyId 7 becomes
            // Id 7.
            declarationParty.Id = declarationPartyDto.PartyId;

            return declarationParty;
        }

        public static DeclarationPartyDto ToDto(this IDeclarationParty declarationParty)
        {
            var declarationPartyDto = new DeclarationPartyDto();
            declarationPartyDto.InjectFrom(declarationParty);
            declarationPartyDto.PartyId = declarationParty.Id;

            return declarationPartyDto;
        }
    }
}
