namespace CYRETIX.Sequoia.ShipmentService.Model
{
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

    using Omu.ValueInjecter;

    /// <summary>
    /// The shipment fallback status extensions.
    /// </summary>
    public static class ShipmentFallackStatusExtensions
    {
        /// <summary>
        ///Convert from <see cref="IShipmentFallbackStatusData"/> data object to <see cref="ShipmentFallbackStatusDto"/> dto.
        /// </summary>
        /// <param name="data">
        /// The shipment fallback status data.
        /// </param>
        /// <returns>
        /// A <see cref="ShipmentFallbackStatusDto"/>.
        /// </returns>
        public static ShipmentFallbackStatusDto ToDto(this IShipmentFallbackStatusData data)
        {
            var dto = new ShipmentFallbackStatusDto();
            dto.InjectFrom(data);
            dto.ShipmentIdentifier = new EntityIdentifierDto { EntityId = data.ShipmentIdentifier, EntityType = typeof(IShipment).Name };
            dto.ShipmentFallbackStatusId = data.ShipmentFallbackStatusDataId;
            return dto;
        }

        /// <summary>
        /// Convert from <see cref="IShipmentFallbackStatus"/> domain object to <see cref="IShipmentFallbackStatusData"/> data object.
        /// </summary>
        /// <param name="domain">
        /// A <see cref="IShipmentFallbackStatusData"/>.
        /// </param>
        /// <returns>
        /// A <see cref="IShipmentFallbackStatusData"/>.
        /// </returns>
        public static IShipmentFallbackStatusData ToData(this IShipmentFallbackStatus domain)
        {
            IShipmentFallbackStatusData data = new ShipmentFallbackStatusData();
            data.InjectFrom(domain);
            data.ShipmentFallbackStatusDataId = domain.Id;

            if (domain.Parent != null)
            {
                data.ShipmentIdentifier = domain.Parent.Id;
            }

            return data;
        }
    }
}
