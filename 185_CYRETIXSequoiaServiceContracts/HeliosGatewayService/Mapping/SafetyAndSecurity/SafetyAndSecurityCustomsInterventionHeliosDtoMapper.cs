/*
 * Builds a customs intervention domain entity from its gateway DTO, copying the item number,
 * intervention code and intervention text; only the inbound direction exists.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityCustomsInterventionHeliosDtoMapper
    {
        public static ISafetyAndSecurityCustomsIntervention ToDomain(this SafetyAndSecurityCustomsInterventionHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO gives a null entity without touching the provider, so an absent
            // intervention never creates an empty entity.
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsIntervention>();

            //Map
            domainObject.ItemNumber = publicDto.ItemNumber;
            domainObject.CustomsInterventionCode = publicDto.CustomsInterventionCode;
            domainObject.CustomsInterventionText = publicDto.CustomsInterventionText;
            
            return domainObject;
            }
            
    }
}
