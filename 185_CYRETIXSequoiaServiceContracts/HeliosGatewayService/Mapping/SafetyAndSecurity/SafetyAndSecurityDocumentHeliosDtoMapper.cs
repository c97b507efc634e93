/*
 * Copies a document's Type and Reference between the domain entity and the gateway DTO in either
 * direction. The outbound direction builds the DTO directly with new. The inbound direction gets
 * the entity from the provider and then sets both properties. Either direction returns null for
 * null input.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityDocumentHeliosDtoMapper
    {
        public static SafetyAndSecurityDocumentHeliosDto ToHeliosContract(this ISafetyAndSecurityDocument domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new SafetyAndSecurityDocumentHeliosDto
                      {
                          Type = domainObject.Type,
                          Reference = domainObject.Reference
                      };

            return dto;
        }

        public static ISafetyAndSecurityDocument ToDomain(this SafetyAndSecurityDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The domain side is an interface, so the instance has to come from the provider
            // rather than from a constructor.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocument>();

            domain.Type = publicDto.Type;
            domain.Reference = publicDto.Reference;

            return domain;
        }
    }
}
