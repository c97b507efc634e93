using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response022HeliosDtoMapper
    {
        public static Ncts5Response022HeliosDto ToHeliosContract(this ICtcResponse022 domainObject)
        {
            // A null domain object maps to null and no DTO is built.
            if (domainObject == null)
            {
                return null;
            }
            
            return new Ncts5Response022HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                AmendmentNotificationUtc = domainObject.AmendmentNotificationUtc,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(), 
                FunctionalErrors = domainObject.FunctionalErrors.ToHeliosContract(),
            };
        }
        
        public static ICtcResponse022 ToDomain(this Ncts5Response022HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning early here means the provider is never used for a null DTO.
            if (publicDto == null)
            {
                return null;
            }

            var ctcResponse022 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse022>();
            ctcResponse022.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse022.AmendmentNotificationUtc = publicDto.AmendmentNotificationUtc;
            ctcResponse022.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            ctcResponse022.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcResponse022.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            ctcResponse022.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);

            return ctcResponse022;
        }
    }
}
