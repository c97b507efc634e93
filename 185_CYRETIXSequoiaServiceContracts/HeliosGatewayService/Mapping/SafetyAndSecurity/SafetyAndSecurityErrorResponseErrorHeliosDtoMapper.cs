/*
 * Maps one error-response error DTO to a provider-made domain entity, copying code, errors,
 * pointer and description field for field. A null DTO returns null.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityErrorResponseErrorHeliosDtoMapper
    {
        public static ISafetyAndSecurityErrorResponseError ToDomain(this SafetyAndSecurityErrorResponseErrorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Fields are set one by one after creation, so a property added to both types is
            // dropped unless a matching line is added here.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityErrorResponseError>();

            domain.ErrorCode = publicDto.ErrorCode;
            domain.Errors = publicDto.Errors;
            domain.ErrorPointer = publicDto.ErrorPointer;
            domain.ErrorDescription = publicDto.ErrorDescription;

            return domain;
        }
    }
}
