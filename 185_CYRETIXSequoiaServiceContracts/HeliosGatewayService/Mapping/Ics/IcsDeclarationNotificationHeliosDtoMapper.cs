using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsDeclarationNotificationHeliosDtoMapper
    {
        /// <summary>
        /// Converts a public declaration notification dto object to a domain declaration notification object
        /// <param name="publicDto">The public declaration notification dto object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain <see cref="IIcsDeclarationNotification"/> object</returns> 
        /// </summary>
        public static IIcsDeclarationNotification ToDomain(this IcsDeclarationNotificationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO yields a null result rather than an empty entity, so callers must check
            // for null; the provider is not used in that case.
            if (publicDto == null)
            {
                return null;
            }

            // The provider decides which concrete type implements the notification interface.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationNotification>();
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.MessageLogIdentifier = publicDto.MessageLogIdentifier;
            domainObject.MessageType = publicDto.MessageType;
            domainObject.StatusCode = publicDto.StatusCode;
            domainObject.StatusDescription = publicDto.StatusDescription;
            domainObject.Registration = publicDto.Registration.ToDomain(domainEntitiesProvider);
            domainObject.Cancelled = publicDto.Cancelled.ToDomain(domainEntitiesProvider);
            domainObject.ErrorResponse = publicDto.ErrorResponse.ToDomain(domainEntitiesProvider);
            domainObject.InformationRequest = publicDto.InformationRequest.ToDomain(domainEntitiesProvider);
            domainObject.AmendmentRegistered = publicDto.AmendmentRegistered.ToDomain(domainEntitiesProvider);
            domainObject.NotificationOfControl = publicDto.NotificationOfControl.ToDomain(domainEntitiesProvider);
            domainObject.Complete = publicDto.Complete.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
