/*
 * Copies the container Number between the domain entity and its gateway DTO in each direction,
 * returning null for a null source instead of building an empty object.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityContainerHeliosDtoMapper
    {
        public static SafetyAndSecurityContainerHeliosDto ToHeliosContract(this ISafetyAndSecurityContainer domainObject)
        {
            //Guard
            if (domainObject == null)
            {
                return null;
            }

            return new SafetyAndSecurityContainerHeliosDto
            {
                Number = domainObject.Number
            };
        }
        public static ISafetyAndSecurityContainer ToDomain(this SafetyAndSecurityContainerHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider because only the interface type is known here; it
            // must exist before Number can be copied onto it.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityContainer>();

            //Map
            domainObject.Number = publicDto.Number;
            return domainObject;
        }
    }
}
