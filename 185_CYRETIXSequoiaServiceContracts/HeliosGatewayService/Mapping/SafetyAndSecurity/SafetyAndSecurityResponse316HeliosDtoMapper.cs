#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse316HeliosDtoMapper
    {
        public static ISafetyAndSecurityResponse316 ToDomain(this SafetyAndSecurityResponse316HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse316>();

            domainObject.RejectionDateAndTime = publicDto.RejectionDateAndTime;
            domainObject.RejectionReason = publicDto.RejectionReason;
            // The functional errors share the provider. Through the functional-error list mapper,
            // both null and empty lists become null on the entity.
            domainObject.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
