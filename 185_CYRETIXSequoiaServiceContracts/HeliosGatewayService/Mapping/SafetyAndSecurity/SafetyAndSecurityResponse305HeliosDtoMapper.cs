#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse305HeliosDtoMapper
    {
        public static ISafetyAndSecurityResponse305 ToDomain(this SafetyAndSecurityResponse305HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse305>();

            domainObject.RejectionDateAndTime = publicDto.RejectionDateAndTime;
            domainObject.RejectionReason = publicDto.RejectionReason;
            // If this goes through the functional-error list mapper, an empty list arrives as
            // null.
            domainObject.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
