/*
 * Converts a declaration notification between its domain entity and DTO. The identifying and
 * status fields are copied directly, the entity Id travels as
 * SafetyAndSecurityDeclarationNotificationId, and the error response always goes through its own
 * mapper. The five outcome parts (acceptance, rejection, amendment acceptance, amendment
 * rejection, do-not-load) are mapped only when present, so an absent part leaves the target
 * property untouched. Null input gives null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityDeclarationNotificationDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationNotificationDto ToDto(this Sequoia.ISafetyAndSecurityDeclarationNotification domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // ErrorResponse is mapped without a null check because its mapper returns null for a
            // null response, so a notification without an error response gets a null
            // ErrorResponse.
            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationNotificationDto
            {
                SafetyAndSecurityDeclarationNotificationId = domainObject.Id, 
                LocalReferenceNumber = domainObject.LocalReferenceNumber, 
                MovementReferenceNumber = domainObject.MovementReferenceNumber, 
                MessageLogIdentifier = domainObject.MessageLogIdentifier, 
                MessageType = domainObject.MessageType, 
                StatusCode = domainObject.StatusCode, 
                StatusDescription = domainObject.StatusDescription, 
                
                ErrorResponse = domainObject.ErrorResponse.ToDto()
            };

            // Each outcome part is guarded, so a notification that carries only a rejection
            // produces a DTO with Rejection set and the other four left as the DTO's construction
            // gives them.
            if (domainObject.Acceptance != null)
            {
                publicDto.Acceptance = domainObject.Acceptance.ToDto();
            }

            if (domainObject.Rejection != null)
            {
                publicDto.Rejection = domainObject.Rejection.ToDto();
            }

            if (domainObject.AmendmentAcceptance != null)
            {
                publicDto.AmendmentAcceptance = domainObject.AmendmentAcceptance.ToDto();
            }

            if (domainObject.AmendmentRejection != null)
            {
                publicDto.AmendmentRejection = domainObject.AmendmentRejection.ToDto();
            }

            if (domainObject.DoNotLoad != null)
            {
                publicDto.DoNotLoad = domainObject.DoNotLoad.ToDto();
            }

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityDeclarationNotification ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationNotificationDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // Unlike the other mappers here, this passes the DTO's notification id to the
            // provider, the counterpart of the Id that ToDto writes out.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityDeclarationNotification>(publicDto.SafetyAndSecurityDeclarationNotificationId);

            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.MessageLogIdentifier = publicDto.MessageLogIdentifier;
            domainObject.MessageType = publicDto.MessageType;
            domainObject.StatusCode = publicDto.StatusCode;
            domainObject.StatusDescription = publicDto.StatusDescription;

            // This follows the same guard pattern as ToDto: only present parts are mapped, so
            // whatever the provider set on the new entity for an absent part is not overwritten.
            if (publicDto.Acceptance != null)
            {
                domainObject.Acceptance = publicDto.Acceptance.ToDomain(domainEntitiesProvider);
            }

            if (publicDto.Rejection != null)
            {
                domainObject.Rejection = publicDto.Rejection.ToDomain(domainEntitiesProvider);
            }

            if (publicDto.AmendmentAcceptance != null)
            {
                domainObject.AmendmentAcceptance = publicDto.AmendmentAcceptance.ToDomain(domainEntitiesProvider);
            }

            if (publicDto.AmendmentRejection != null)
            {
                domainObject.AmendmentRejection = publicDto.AmendmentRejection.ToDomain(domainEntitiesProvider);
            }

            if (publicDto.DoNotLoad != null)
            {
                domainObject.DoNotLoad = publicDto.DoNotLoad.ToDomain(domainEntitiesProvider);
            }

            // ErrorResponse is assigned last and without a guard, so a null DTO error response
            // sets the entity's ErrorResponse to null.
            domainObject.ErrorResponse = publicDto.ErrorResponse.ToDomain(domainEntitiesProvider);

            return domainObject;
        }

        #endregion

    }
}
