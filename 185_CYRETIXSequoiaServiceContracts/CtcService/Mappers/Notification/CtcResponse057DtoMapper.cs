using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponse057DtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse057 -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse057Dto  -> mapper
        /// </summary>
        public static CtcResponse057Dto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse057 domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new CtcResponse057Dto {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                RejectionType = domainObject.RejectionType,
				RejectionUtc = domainObject.RejectionUtc,
				RejectionCode = domainObject.RejectionCode,
				RejectionReason = domainObject.RejectionReason,
				DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
				DestinationTraderIdentificationNumber = domainObject.DestinationTraderIdentificationNumber,
				Errors = domainObject.Errors.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse057Dto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse057 -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse057 ToDomain(this CtcResponse057Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The entity is created first and then populated. The nested Errors conversion at the
            // end receives the same provider, so its entities are created the same way.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse057>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.RejectionType = publicDto.RejectionType;
            domainObject.RejectionUtc = publicDto.RejectionUtc;
            domainObject.RejectionCode = publicDto.RejectionCode;
            domainObject.RejectionReason = publicDto.RejectionReason;
            domainObject.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domainObject.DestinationTraderIdentificationNumber = publicDto.DestinationTraderIdentificationNumber;
            domainObject.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
