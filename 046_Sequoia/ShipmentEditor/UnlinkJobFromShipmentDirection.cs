/*
 * Direction of an unlink. UnlinkJobFromShipment is 0 and so is the default value.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public enum UnlinkJobFromShipmentDirection
    {
        UnlinkJobFromShipment,
        UnlinkShipmentFromJob
    }
}
