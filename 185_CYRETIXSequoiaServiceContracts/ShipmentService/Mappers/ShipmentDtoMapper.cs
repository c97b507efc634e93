namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    #region Using Directives

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

    using Omu.ValueInjecter;

    #endregion

    public static class ShipmentDtoMapper
    {
        /// <summary>
        /// Requires a non-null dto and provider. The provider creates the entity from
        /// dto.ShipmentId, so the id is in place before any values are copied.
        /// </summary>
        public static IShipment ToDomain(this ShipmentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var shipment = domainEntitiesProvider.CreateSequoiaEntity<IShipment>(dto.ShipmentId);
            // InjectFrom copies properties that share both name and type. It runs before the
            // explicit nested mappings, so those later assignments are the ones that stick.
            shipment.InjectFrom(dto);

            if (dto.Parent != null)
            {
                shipment.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }

            // Each block below follows the same rule. A null nested DTO leaves the domain property
            // as created. A non-null one is converted with the same provider, so all nested
            // entities come from one source.
            if (dto.ShipmentCategory != null)
            {
                shipment.ShipmentCategory = dto.ShipmentCategory.ToDomain(domainEntitiesProvider);
            }

            if (dto.ShipmentType != null)
            {
                shipment.ShipmentType = dto.ShipmentType.ToDomain(domainEntitiesProvider);
            }

            if (dto.ShipmentState != null)
            {
                shipment.ShipmentState = dto.ShipmentState.ToDomain(domainEntitiesProvider);
            }

            if (dto.Origin != null)
            {
                shipment.Origin = dto.Origin.ToDomain(domainEntitiesProvider);
            }

            if (dto.Destination != null)
            {
                shipment.Destination = dto.Destination.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignor != null)
            {
                shipment.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignee != null)
            {
                shipment.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }

            if (dto.AirCarrier != null)
            {
                shipment.AirCarrier = dto.AirCarrier.ToDomain(domainEntitiesProvider);
            }

            if (dto.OceanCarrier != null)
            {
                shipment.OceanCarrier = dto.OceanCarrier.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryDestination != null)
            {
                shipment.DeliveryDestination = dto.DeliveryDestination.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryTransportCountry != null)
            {
                shipment.DeliveryTransportCountry = dto.DeliveryTransportCountry.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryTransportMode != null)
            {
                shipment.DeliveryTransportMode = dto.DeliveryTransportMode.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryDestinationShed != null)
            {
                shipment.DeliveryDestinationShed = dto.DeliveryDestinationShed.ToDomain(domainEntitiesProvider);
            }

            // The returned shipment holds newly mapped nested objects, not the DTO's own
            // instances.
            return shipment;
        }

        /// <summary>
        /// Requires a non-null domain shipment. The DTO is created with new, so any nested member
        /// skipped below keeps whatever ShipmentDto's constructor sets.
        /// </summary>
        public static ShipmentDto ToDto(this IShipment domain)
        {
            var shipmentDto = new ShipmentDto();
            shipmentDto.InjectFrom(domain);
            // The key is set after injection because the domain names it Id while the DTO names it
            // ShipmentId. InjectFrom's name match therefore does not copy it.
            shipmentDto.ShipmentId = domain.Id;

            if (domain.Parent != null)
            {
                // The parent is mapped only if it also implements IEntityIdentifier. Any other
                // parent type leaves Parent null on the DTO, so that link is not carried across.
                var parentIdentifier = domain.Parent as IEntityIdentifier;
                shipmentDto.Parent = parentIdentifier == null ? null : parentIdentifier.ToDto();
            }

            if (domain.ShipmentCategory != null)
            {
                shipmentDto.ShipmentCategory = domain.ShipmentCategory.ToDto();
            }

            if (domain.ShipmentType != null)
            {
                shipmentDto.ShipmentType = domain.ShipmentType.ToDto();
            }

            if (domain.ShipmentState != null)
            {
                shipmentDto.ShipmentState = domain.ShipmentState.ToDto();
            }

            if (domain.Origin != null)
            {
                shipmentDto.Origin = domain.Origin.ToDto();
            }

            if (domain.Destination != null)
            {
                shipmentDto.Destination = domain.Destination.ToDto();
            }

            if (domain.Consignor != null)
            {
                shipmentDto.Consignor = domain.Consignor.ToDto();
            }

            if (domain.Consignee != null)
            {
                shipmentDto.Consignee = domain.Consignee.ToDto();
            }

            if (domain.AirCarrier != null)
            {
                shipmentDto.AirCarrier = domain.AirCarrier.ToDto();
            }

            if (domain.OceanCarrier != null)
            {
                shipmentDto.OceanCarrier = domain.OceanCarrier.ToDto();
            }

            if (domain.DeliveryDestination != null)
            {
                shipmentDto.DeliveryDestination = domain.DeliveryDestination.ToDto();
            }

            if (domain.DeliveryTransportCountry != null)
            {
                shipmentDto.DeliveryTransportCountry = domain.DeliveryTransportCountry.ToDto();
            }

            if (domain.DeliveryTransportMode != null)
            {
                shipmentDto.DeliveryTransportMode = domain.DeliveryTransportMode.ToDto();
            }

            if (domain.DeliveryDestinationShed != null)
            {
                shipmentDto.DeliveryDestinationShed = domain.DeliveryDestinationShed.ToDto();
            }

            return shipmentDto;
        }
    }
}
