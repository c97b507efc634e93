/*
 * Maps a Response328 DTO to a provider-made domain entity, copying only the acceptance date and
 * time; a null DTO returns null.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse328HeliosDtoMapper
    {
        public static ISafetyAndSecurityResponse328 ToDomain(this SafetyAndSecurityResponse328HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Only AcceptanceDateAndTime is set after creation, so the rest of the entity is
            // whatever the provider produced.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse328>();

            domainObject.AcceptanceDateAndTime = publicDto.AcceptanceDateAndTime;

            return domainObject;
        }
    }
}
