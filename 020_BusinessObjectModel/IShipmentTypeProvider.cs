/*
 * Reports whether a shipment is import, export or unknown through ShipmentProviderType.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IShipmentTypeProvider
    {
        ShipmentProviderType TypeOfShipment { get; }
    }
}
