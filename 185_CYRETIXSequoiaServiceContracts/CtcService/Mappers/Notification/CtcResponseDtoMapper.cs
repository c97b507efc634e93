using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponseDtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponseDto  -> mapper
        /// </summary>
        public static CtcResponseDto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new CtcResponseDto {
                MessageName = domainObject.MessageName,
                TraderReferenceNumber = domainObject.TraderReferenceNumber,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                PreparationDateTimeUtc = domainObject.PreparationDateTimeUtc,
				AmendmentAcceptance = domainObject.AmendmentAcceptance.ToDto(),
				InvalidationDecision = domainObject.InvalidationDecision.ToDto(),
				Discrepancies = domainObject.Discrepancies.ToDto(),
				NotificationToAmendDeclaration = domainObject.NotificationToAmendDeclaration.ToDto(),
				GoodsReleaseNotification = domainObject.GoodsReleaseNotification.ToDto(),
				MrnAllocated = domainObject.MrnAllocated.ToDto(),
				ReleaseForTransit = domainObject.ReleaseForTransit.ToDto(),
				RecoveryNotification = domainObject.RecoveryNotification.ToDto(),
				UnloadingPermission = domainObject.UnloadingPermission.ToDto(),
				WriteOffNotification = domainObject.WriteOffNotification.ToDto(),
				NoReleaseForTransit = domainObject.NoReleaseForTransit.ToDto(),
				GuaranteeNotValid = domainObject.GuaranteeNotValid.ToDto(),
				DepartureOfficeRejection = domainObject.DepartureOfficeRejection.ToDto(),
				DestinationOfficeRejection = domainObject.DestinationOfficeRejection.ToDto(),
				ControlDecisionNotification = domainObject.ControlDecisionNotification.ToDto(),
				ForwardedIncidentNotification = domainObject.ForwardedIncidentNotification.ToDto(),
				Acknowledgement = domainObject.Acknowledgement.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponseDto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse ToDomain(this CtcResponseDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse>();
            domainObject.MessageName = publicDto.MessageName;
            domainObject.TraderReferenceNumber = publicDto.TraderReferenceNumber;
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.PreparationDateTimeUtc = publicDto.PreparationDateTimeUtc;
            // Every nested entity in the returned graph is created through this same provider. A
            // null provider fails only for a non-null DTO, at the envelope creation above, before
            // any of these calls run.
            domainObject.AmendmentAcceptance = publicDto.AmendmentAcceptance.ToDomain(domainEntitiesProvider);
            domainObject.InvalidationDecision = publicDto.InvalidationDecision.ToDomain(domainEntitiesProvider);
            domainObject.Discrepancies = publicDto.Discrepancies.ToDomain(domainEntitiesProvider);
            domainObject.NotificationToAmendDeclaration = publicDto.NotificationToAmendDeclaration.ToDomain(domainEntitiesProvider);
            domainObject.GoodsReleaseNotification = publicDto.GoodsReleaseNotification.ToDomain(domainEntitiesProvider);
            domainObject.MrnAllocated = publicDto.MrnAllocated.ToDomain(domainEntitiesProvider);
            domainObject.ReleaseForTransit = publicDto.ReleaseForTransit.ToDomain(domainEntitiesProvider);
            domainObject.RecoveryNotification = publicDto.RecoveryNotification.ToDomain(domainEntitiesProvider);
            domainObject.UnloadingPermission = publicDto.UnloadingPermission.ToDomain(domainEntitiesProvider);
            domainObject.WriteOffNotification = publicDto.WriteOffNotification.ToDomain(domainEntitiesProvider);
            domainObject.NoReleaseForTransit = publicDto.NoReleaseForTransit.ToDomain(domainEntitiesProvider);
            domainObject.GuaranteeNotValid = publicDto.GuaranteeNotValid.ToDomain(domainEntitiesProvider);
            domainObject.DepartureOfficeRejection = publicDto.DepartureOfficeRejection.ToDomain(domainEntitiesProvider);
            domainObject.DestinationOfficeRejection = publicDto.DestinationOfficeRejection.ToDomain(domainEntitiesProvider);
            domainObject.ControlDecisionNotification = publicDto.ControlDecisionNotification.ToDomain(domainEntitiesProvider);
            domainObject.ForwardedIncidentNotification = publicDto.ForwardedIncidentNotification.ToDomain(domainEntitiesProvider);
            domainObject.Acknowledgement = publicDto.Acknowledgement.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
