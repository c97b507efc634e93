/*
 * Converts badge records from the data layer into two shapes: a transfer object for service
 * callers, and a domain entity created through the domain entity provider. Both copy the same four
 * fields, and both map the badge code to Role.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

namespace CYRETIX.Sequoia.UserService.Model
{
    public static class BadgeExtensions
    {
        public static BadgeDto ToDto(this IBadgeData data)
        {
            return new BadgeDto
            {
                BadgeId = data.BadgeId,
                Location = data.BadgeLocation,
                Role = data.BadgeCode,
                GatewayName = data.BadgeGateway
            };
        }

        public static IBadge ToDomain(this IBadgeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var badgeEntity = domainEntitiesProvider.CreateSequoiaEntity<IBadge>(data.BadgeId);
            badgeEntity.Role = data.BadgeCode;
            badgeEntity.Location = data.BadgeLocation;
            // Id is set again from BadgeId, the same value the entity was created with.
            badgeEntity.Id = data.BadgeId;
            badgeEntity.BadgeGateway = data.BadgeGateway;

            return badgeEntity;
        }
    }
}
