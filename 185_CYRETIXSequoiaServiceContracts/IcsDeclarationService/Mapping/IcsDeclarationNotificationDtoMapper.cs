using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDeclarationNotificationDtoMapper
    {
        public static IcsDeclarationNotificationDto ToDto(this IIcsDeclarationNotification domainObject)
        {
            // A null notification yields a null DTO without touching any nested part.
            if (domainObject == null) return null;

            var icsDeclarationNotificationDto = new IcsDeclarationNotificationDto();
            icsDeclarationNotificationDto.LocalReferenceNumber = domainObject.LocalReferenceNumber;
            icsDeclarationNotificationDto.MovementReferenceNumber = domainObject.MovementReferenceNumber;
            icsDeclarationNotificationDto.MessageLogIdentifier = domainObject.MessageLogIdentifier;
            icsDeclarationNotificationDto.MessageType = domainObject.MessageType;
            icsDeclarationNotificationDto.StatusCode = domainObject.StatusCode;
            icsDeclarationNotificationDto.StatusDescription = domainObject.StatusDescription;
            icsDeclarationNotificationDto.Registration = domainObject.Registration.ToDto();
            icsDeclarationNotificationDto.Cancelled = domainObject.Cancelled.ToDto();
            icsDeclarationNotificationDto.ErrorResponse = domainObject.ErrorResponse.ToDto();
            // The domain property InformationRequest maps to the DTO property
            // InformationRequestResponse. The reverse mapping pairs them the same way, so renaming
            // either side means changing both methods.
            icsDeclarationNotificationDto.InformationRequestResponse = domainObject.InformationRequest.ToDto();
            icsDeclarationNotificationDto.Complete = domainObject.Complete.ToDto();
            icsDeclarationNotificationDto.AmendmentRegistered = domainObject.AmendmentRegistered.ToDto();
            icsDeclarationNotificationDto.NotificationOfControl = domainObject.NotificationOfControl.ToDto();
            return icsDeclarationNotificationDto;
        }

        public static IIcsDeclarationNotification ToDomain(this IcsDeclarationNotificationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // The provider creates the notification instance and is then reused for every nested
            // part, so the whole domain tree is built through one provider.
            var icsDeclarationNotificationDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationNotification>();
            icsDeclarationNotificationDomain.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            icsDeclarationNotificationDomain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            icsDeclarationNotificationDomain.MessageLogIdentifier = publicDto.MessageLogIdentifier;
            icsDeclarationNotificationDomain.MessageType = publicDto.MessageType;
            icsDeclarationNotificationDomain.StatusCode = publicDto.StatusCode;
            icsDeclarationNotificationDomain.StatusDescription = publicDto.StatusDescription;
            icsDeclarationNotificationDomain.Registration = publicDto.Registration.ToDomain(domainEntitiesProvider);
            icsDeclarationNotificationDomain.Cancelled = publicDto.Cancelled.ToDomain(domainEntitiesProvider);
            icsDeclarationNotificationDomain.ErrorResponse = publicDto.ErrorResponse.ToDomain(domainEntitiesProvider);
            // Reads the DTO's InformationRequestResponse into the domain InformationRequest,
            // mirroring the pairing in ToDto.
            icsDeclarationNotificationDomain.InformationRequest = publicDto.InformationRequestResponse.ToDomain(domainEntitiesProvider);
            icsDeclarationNotificationDomain.Complete = publicDto.Complete.ToDomain(domainEntitiesProvider);
            icsDeclarationNotificationDomain.AmendmentRegistered = publicDto.AmendmentRegistered.ToDomain(domainEntitiesProvider);
            icsDeclarationNotificationDomain.NotificationOfControl = publicDto.NotificationOfControl.ToDomain(domainEntitiesProvider);
            return icsDeclarationNotificationDomain;
        }
    }
}
