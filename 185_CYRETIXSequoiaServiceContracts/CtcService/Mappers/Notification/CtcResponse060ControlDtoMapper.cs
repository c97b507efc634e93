/*
 * Converts a single control entry, carrying SequenceNumber, Type and Text, between the domain
 * interface and its DTO. It is a leaf mapper with no nested conversions, so each direction is a
 * null check followed by three direct assignments.
 */
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponse060ControlDtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060Control -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse060ControlDto  -> mapper
        /// </summary>
        public static CtcResponse060ControlDto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060Control domainObject) {
            // A null input yields null in both directions; because these are extension methods, a
            // null receiver reaches this check instead of throwing where the method is called.
            if (domainObject == null) {
                return null;
            }
            return new CtcResponse060ControlDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                Text = domainObject.Text        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse060ControlDto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060Control -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060Control ToDomain(this CtcResponse060ControlDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse060Control>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.Text = publicDto.Text;        
            return domainObject;
        }
        
    }
}
