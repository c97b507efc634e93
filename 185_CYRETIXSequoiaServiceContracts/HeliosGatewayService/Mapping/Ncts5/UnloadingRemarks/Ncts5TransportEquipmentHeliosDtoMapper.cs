namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5TransportEquipmentHeliosDtoMapper
    {
        public static Ncts5TransportEquipmentHeliosDto ToHeliosContract(this ICtcTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The nested calls are extension methods, so they run even when a collection is null;
            // through the list mappers in this namespace, a null or empty collection comes back as
            // null.
            return new Ncts5TransportEquipmentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = domainObject.Seals.ToHeliosContract(),
                GoodsReferences = domainObject.GoodsReferences.ToHeliosContract()
            };
        }

        public static ICtcTransportEquipment ToDomain(this Ncts5TransportEquipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            ICtcTransportEquipment domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            // The provider is passed down so that seal and goods-reference entities are created
            // the same way as the equipment itself.
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            domainObject.GoodsReferences = publicDto.GoodsReferences.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
