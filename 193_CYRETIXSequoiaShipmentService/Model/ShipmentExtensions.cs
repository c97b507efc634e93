/*
 * Flattens a shipment domain object into a data record. Properties with matching names are copied
 * by convention first, then each referenced entity is replaced by its Id in the matching
 * foreign-key field.
 */
namespace CYRETIX.Sequoia.ShipmentService.Model
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using Omu.ValueInjecter;

    /// <summary>
    /// The Shipment extensions.
    /// </summary>
    public static class ShipmentExtensions
    {
        /// <summary>
        /// Converts from an <see cref="IShipment"/> domain to an <see cref="IShipmentData"/>
        /// </summary>
        /// <param name="domain">
        /// The Shipment <see cref="IShipment"/> domain object.
        /// </param>
        /// <returns>
        /// An instance of an <see cref="IShipmentData"/>.
        /// </returns>
        public static IShipmentData ToData(this IShipment domain)
        {
            IShipmentData data = new ShipmentData();
            // InjectFrom copies same-named properties. The explicit assignments below run
            // afterwards, so they take precedence over anything it copied.
            data.InjectFrom(domain);
            // The domain Id has a different name on the data side, so convention copying does not
            // fill it.
            data.ShipmentId = domain.Id;

            // ShipmentType, and ShipmentState further down, are dereferenced without a null check,
            // so a shipment missing either throws a NullReferenceException.
            data.ShipmentTypeId = domain.ShipmentType.Id;
            // For this and every other optional reference, a null leaves the matching id at
            // whatever InjectFrom or ShipmentData's defaults set.
            if (domain.ShipmentCategory != null)
            {
                data.ShipmentCategoryId = domain.ShipmentCategory.Id;
            }

            data.ShipmentStateId = domain.ShipmentState.Id;

            // The parent shipment's Id becomes the consolidation id.
            if (domain.Parent != null)
            {
                data.ConsolidationId = domain.Parent.Id;
            }

            if (domain.Origin != null)
            {
                data.OriginUnLocationId = domain.Origin.Id;
            }

            if (domain.Destination != null)
            {
                data.DestinationUnLocationId = domain.Destination.Id;
            }

            if (domain.Consignor != null)
            {
                data.ConsignorAccountId = domain.Consignor.Id;
            }

            if (domain.Consignee != null)
            {
                data.ConsigneeAccountId = domain.Consignee.Id;
            }

            if (domain.AirCarrier != null)
            {
                data.AirCarrierId = domain.AirCarrier.Id;
            }

            if (domain.OceanCarrier != null)
            {
                data.OceanCarrierId = domain.OceanCarrier.Id;
            }

            if (domain.DeliveryDestination != null)
            {
                data.DeliveryDestinationUnLocationId = domain.DeliveryDestination.Id;
            }

            if (domain.DeliveryTransportCountry != null)
            {
                data.DeliveryTransportCountryId = domain.DeliveryTransportCountry.Id;
            }

            if (domain.DeliveryTransportMode != null)
            {
                data.DeliveryTransportModeId = domain.DeliveryTransportMode.Id;
            }

            if (domain.DeliveryDestinationShed != null)
            {
                data.DeliveryDestinationShedId = domain.DeliveryDestinationShed.Id;
            }

            // A null collection becomes an empty list. Otherwise ToList makes a new list, so later
            // edits to data's list leave the domain collection untouched.
            data.ContainerNumbers = domain.ContainerNumbers == null ? new List<string>() : domain.ContainerNumbers.ToList();

            return data;
        }
    }
}
