using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response025HeliosDtoMapper
    {
        public static Ncts5Response025HeliosDto ToHeliosContract(this ICtcResponse025 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The house consignments list goes through the list mapper, which returns null for a
            // null or empty list, so an empty list here becomes null on the DTO.
            return new Ncts5Response025HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                ReleaseUtc = domainObject.ReleaseUtc,
                Released = domainObject.Released,
                DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                TraderAtDestination = domainObject.TraderAtDestination,
                HouseConsignments = domainObject.HouseConsignments.ToHeliosContract(),
            };
        }

        public static ICtcResponse025 ToDomain(this Ncts5Response025HeliosDto publicDto,IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcResponse025 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025>();
            ctcResponse025.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse025.ReleaseUtc = publicDto.ReleaseUtc;
            ctcResponse025.Released = publicDto.Released;
            ctcResponse025.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            ctcResponse025.TraderAtDestination = publicDto.TraderAtDestination;
            // The same rule holds in this direction: an empty DTO list becomes a null list on the
            // entity, so a round trip never keeps an empty list.
            ctcResponse025.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);

            return ctcResponse025;
        }
    }
}
