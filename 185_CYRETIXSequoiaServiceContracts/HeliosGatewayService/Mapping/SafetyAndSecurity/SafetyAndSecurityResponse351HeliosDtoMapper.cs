#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse351HeliosDtoMapper
    {
        public static ISafetyAndSecurityResponse351 ToDomain(this SafetyAndSecurityResponse351HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse351>();

            domainObject.NotificationDateAndTime = publicDto.NotificationDateAndTime;
            // The customs interventions are converted by their own extension with the shared
            // provider, so the shape they take on the entity depends on that mapper.
            domainObject.CustomsInterventions = publicDto.CustomsInterventions.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
