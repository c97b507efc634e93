using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification {
    public static class CtcResponse928DtoMapper {
        /// <summary>
        /// CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse928 -> CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse928Dto  -> mapper
        /// </summary>
        public static CtcResponse928Dto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse928 domainObject) {
            // Null in gives null out, not an empty DTO.
            if (domainObject == null) {
                return null;
            }
            // The address ToDto runs even on a null address, leaving null handling to that mapper.
            return new CtcResponse928Dto {
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto()        
            };
        }

        /// <summary>
        /// CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification.CtcResponse928Dto -> CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse928 -> mapper
        /// </summary>
        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse928 ToDomain(this CtcResponse928Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // Throws if the provider is null while the DTO is not; a null DTO returns earlier, so
            // the provider is never used then.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification.ICtcResponse928>();
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);        
            return domainObject;
        }
        
    }
}
