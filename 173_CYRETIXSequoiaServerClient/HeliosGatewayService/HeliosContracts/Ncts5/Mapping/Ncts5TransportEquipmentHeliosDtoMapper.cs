/*
 * Maps one piece of transport equipment between ICtcTransportEquipment and
 * Ncts5TransportEquipmentHeliosDto. The sequence number and container identification number are
 * copied directly, while the seals and goods references are converted by the list extensions that
 * match their types. Null input gives null in both directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5TransportEquipmentHeliosDtoMapper
    {
        public static Ncts5TransportEquipmentHeliosDto ToHeliosContract(this ICtcTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // When Seals or GoodsReferences resolve to the list mappers in this namespace, an
            // empty list there becomes null in the DTO. For example, equipment with no seals and
            // one goods reference gets Seals null and a one-item GoodsReferences list.
            return new Ncts5TransportEquipmentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = domainObject.Seals.ToHeliosContract(),
                GoodsReferences = domainObject.GoodsReferences.ToHeliosContract(),
            };
        }

        public static ICtcTransportEquipment ToDomain(this Ncts5TransportEquipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider because the target is an interface. The same
            // provider is then passed to the seal and goods reference conversions below.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();

            result.SequenceNumber = publicDto.SequenceNumber;
            result.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            // Nested lists are rebuilt as new domain lists rather than shared with the DTO, so a
            // null or empty DTO list leaves the property null when the list mapper in this
            // namespace handles it.
            result.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            result.GoodsReferences = publicDto.GoodsReferences.ToDomain(domainEntitiesProvider);
            
            return result;
        }
    }
}
