/*
 * Converts badges between BadgeDto and the IBadge domain entity, using ValueInjecter to copy
 * properties with the same name and type, then setting by hand the two whose names differ: the id
 * and the gateway name.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class BadgeDtoMapper
    {
        public static IBadge ToDomain(this BadgeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider keyed on the DTO's BadgeId, so the id is not left
            // to injection.
            var lBadge = domainEntitiesProvider.CreateSequoiaEntity<IBadge>(dto.BadgeId);
            lBadge.InjectFrom(dto);
            lBadge.BadgeGateway = dto.GatewayName;
            return lBadge;
        }

        public static BadgeDto ToDto(this IBadge domain)
        {
            var lDto = new BadgeDto();
            lDto.InjectFrom(domain);
            lDto.BadgeId = domain.Id;
            lDto.GatewayName = domain.BadgeGateway;
            return lDto;
        }
    }
}
