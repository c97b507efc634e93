#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityErrorResponseHeliosDtoMapper
    {
        public static ISafetyAndSecurityErrorResponse ToDomain(this SafetyAndSecurityErrorResponseHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityErrorResponse>();

            // When Errors is a list of error-response error DTOs, the list mapper turns both null
            // and empty into null, so the entity can hold a null Errors even when the DTO had an
            // empty list.
            domain.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);

            return domain;
        }
    }
}
