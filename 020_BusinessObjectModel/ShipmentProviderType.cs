/*
 * Shipment direction; Unknown is zero, so an unset value reads as Unknown.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum ShipmentProviderType
    {
        Unknown = 0,
        Import = 1,
        Export = 2
    }
}
