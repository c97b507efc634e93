using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response019HeliosDtoMapper
    {
        public static Ncts5Response019HeliosDto ToHeliosContract(this ICtcResponse019 domainObject)
        {
            // Null in gives null out, so a missing response propagates as null instead of an empty
            // DTO.
            if (domainObject == null)
            {
                return null;
            }
            
            return new Ncts5Response019HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                NotificationUtc = domainObject.NotificationUtc,
                NotificationText = domainObject.NotificationText,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
                Guarantor = domainObject.Guarantor.ToHeliosContract(),
            };
        }
        
        public static ICtcResponse019 ToDomain(this Ncts5Response019HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcResponse019 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse019>();
            ctcResponse019.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse019.NotificationUtc = publicDto.NotificationUtc;
            ctcResponse019.NotificationText = publicDto.NotificationText;
            ctcResponse019.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            ctcResponse019.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcResponse019.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            // The guarantor is converted with the same provider as the address, so both nested
            // entities come from one provider.
            ctcResponse019.Guarantor = publicDto.Guarantor.ToDomain(domainEntitiesProvider);

            return ctcResponse019;
        }
    }
}
