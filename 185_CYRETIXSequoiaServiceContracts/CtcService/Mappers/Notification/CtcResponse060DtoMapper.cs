using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponse060DtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060 -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse060Dto  -> mapper
        /// </summary>
        public static CtcResponse060Dto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060 domainObject) {
            // A null source yields a null DTO rather than an empty one, unlike the list mappers in
            // this namespace, which return an empty list for null.
            if (domainObject == null) {
                return null;
            }
            // The nested ToDto calls run even when a member is null; an extension call on a null
            // receiver does not throw by itself, so a missing address or contact is left to those
            // mappers.
            return new CtcResponse060Dto {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                NotificationType = domainObject.NotificationType,
				ControlNotificationUtc = domainObject.ControlNotificationUtc,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				RepresentativeIdentificationNumber = domainObject.RepresentativeIdentificationNumber,
				RepresentativeStatus = domainObject.RepresentativeStatus,
				RepresentativeContact = domainObject.RepresentativeContact.ToDto(),
				TypeOfControls = domainObject.TypeOfControls.ToDto(),
				Documents = domainObject.Documents.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse060Dto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060 -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060 ToDomain(this CtcResponse060Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            // A null DTO maps to null before the provider is touched, so the provider may be null
            // in that case only.
            if (publicDto == null) {
                return null;
            }
            // The entity comes from the provider because only its interface type is known here; a
            // null provider with a non-null DTO throws at this call.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.NotificationType = publicDto.NotificationType;
            domainObject.ControlNotificationUtc = publicDto.ControlNotificationUtc;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            domainObject.RepresentativeIdentificationNumber = publicDto.RepresentativeIdentificationNumber;
            domainObject.RepresentativeStatus = publicDto.RepresentativeStatus;
            domainObject.RepresentativeContact = publicDto.RepresentativeContact.ToDomain(domainEntitiesProvider);
            domainObject.TypeOfControls = publicDto.TypeOfControls.ToDomain(domainEntitiesProvider);
            // These are the same twelve properties ToDto copies, so a property added to either
            // type must be added in both methods or it is dropped on that leg of a round trip.
            domainObject.Documents = publicDto.Documents.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
