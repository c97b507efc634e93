/*
 * Maps one functional-error DTO to a domain entity. The provider creates the entity, and
 * description, code, pointer, reason and original value are copied straight across without
 * conversion. Null input returns null.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityFunctionalErrorHeliosDtoMapper
    {
        public static ISafetyAndSecurityFunctionalError ToDomain(this SafetyAndSecurityFunctionalErrorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Values are assigned as they are, so any checking or reshaping of the reported value
            // has to happen before or after this call.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityFunctionalError>();

            domain.ErrorDescription = publicDto.ErrorDescription;
            domain.ErrorCode = publicDto.ErrorCode;
            domain.ErrorPointer = publicDto.ErrorPointer;
            domain.ErrorReason = publicDto.ErrorReason;
            domain.OriginalValue = publicDto.OriginalValue;

            return domain;
        }
    }
}
