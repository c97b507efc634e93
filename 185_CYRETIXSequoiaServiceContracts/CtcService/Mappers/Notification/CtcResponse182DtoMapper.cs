using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponse182DtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse182 -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse182Dto  -> mapper
        /// </summary>
        public static CtcResponse182Dto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse182 domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new CtcResponse182Dto {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                IncidentUtc = domainObject.IncidentUtc,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                RegistrationCustomsOffice = domainObject.RegistrationCustomsOffice,
                Incidents = domainObject.Incidents.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse182Dto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse182 -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse182 ToDomain(this CtcResponse182Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The entity is created before any assignment, and the same provider flows into the
            // Incidents conversion, so nested entities are created by it too.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse182>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.IncidentUtc = publicDto.IncidentUtc;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.RegistrationCustomsOffice = publicDto.RegistrationCustomsOffice;
            domainObject.Incidents = publicDto.Incidents.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
