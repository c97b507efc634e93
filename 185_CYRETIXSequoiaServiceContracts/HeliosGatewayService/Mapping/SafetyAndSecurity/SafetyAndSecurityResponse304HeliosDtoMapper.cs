/*
 * Maps a Response304 DTO to a provider-made domain entity, copying only the acceptance date and
 * time; a null DTO returns null.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse304HeliosDtoMapper
    {
        public static ISafetyAndSecurityResponse304 ToDomain(this SafetyAndSecurityResponse304HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Only AcceptanceDateAndTime is copied, so any other property of the entity keeps
            // whatever the provider set.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse304>();

            domainObject.AcceptanceDateAndTime = publicDto.AcceptanceDateAndTime;

            return domainObject;
        }
    }
}
