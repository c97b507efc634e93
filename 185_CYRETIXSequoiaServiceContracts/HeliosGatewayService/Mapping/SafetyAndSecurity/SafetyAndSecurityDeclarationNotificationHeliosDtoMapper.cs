#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityDeclarationNotificationHeliosDtoMapper
    {
        public static ISafetyAndSecurityDeclarationNotification ToDomain(this SafetyAndSecurityDeclarationNotificationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Null input maps to null, so callers must check the result before use.
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationNotification>();

            domain.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domain.MessageLogIdentifier = publicDto.MessageLogIdentifier;
            domain.MessageType = publicDto.MessageType;
            domain.StatusCode = publicDto.StatusCode;
            domain.StatusDescription = publicDto.StatusDescription;
            // Nested sections go through extension calls, which C# allows on a null receiver. The
            // mappers in this document turn a null DTO into null, so an absent section stays null
            // on the entity.
            domain.Acceptance = publicDto.Acceptance.ToDomain(domainEntitiesProvider);
            domain.Rejection = publicDto.Rejection.ToDomain(domainEntitiesProvider);
            domain.DoNotLoad = publicDto.DoNotLoad.ToDomain(domainEntitiesProvider);
            domain.AmendmentAcceptance = publicDto.AmendmentAcceptance.ToDomain(domainEntitiesProvider);
            domain.AmendmentRejection = publicDto.AmendmentRejection.ToDomain(domainEntitiesProvider);
            domain.ErrorResponse = publicDto.ErrorResponse.ToDomain(domainEntitiesProvider);

            return domain;
        }
    }
}
