using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    
    public static class Ncts5Response025HouseConsignmentHeliosDtoMapper
    {
        public static Ncts5Response025HouseConsignmentHeliosDto ToHeliosContract(this ICtcResponse025HouseConsignment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Items goes through the item list mapper, so a null or empty item list ends up as
            // null on the DTO.
            return new Ncts5Response025HouseConsignmentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ReleaseType = domainObject.ReleaseType,
                Items = domainObject.Items.ToHeliosContract(),
            };
        }

        public static ICtcResponse025HouseConsignment ToDomain(this Ncts5Response025HouseConsignmentHeliosDto publicDto,IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Created through the provider. The null check above runs first, so a null element
            // never causes an entity to be created.
            var ctcResponse025HouseConsignment = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025HouseConsignment>();
            ctcResponse025HouseConsignment.SequenceNumber = publicDto.SequenceNumber;
            ctcResponse025HouseConsignment.ReleaseType = publicDto.ReleaseType;
            ctcResponse025HouseConsignment.Items = publicDto.Items.ToDomain(domainEntitiesProvider);

            return ctcResponse025HouseConsignment;
        }
    }
}
