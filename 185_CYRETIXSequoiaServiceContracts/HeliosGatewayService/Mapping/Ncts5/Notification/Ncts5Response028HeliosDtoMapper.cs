using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response028HeliosDtoMapper
    {
        public static Ncts5Response028HeliosDto ToHeliosContract(this ICtcResponse028 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            // Scalar values are copied as they are. Only the holder address is converted, through
            // another ToHeliosContract overload.
            return new Ncts5Response028HeliosDto
            {
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                AcceptanceDate = domainObject.AcceptanceDate,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
            };
        }
        
        public static ICtcResponse028 ToDomain(this Ncts5Response028HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // All field assignments follow entity creation, and the address is mapped last with
            // the same provider.
            var ctcResponse028 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse028>();
            ctcResponse028.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            ctcResponse028.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse028.AcceptanceDate = publicDto.AcceptanceDate;
            ctcResponse028.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            ctcResponse028.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcResponse028.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);

            return ctcResponse028;
        }
    }
}
