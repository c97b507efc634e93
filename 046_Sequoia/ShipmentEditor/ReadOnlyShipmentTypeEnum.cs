/*
 * Shipment kinds for the read-only summary. None is -1, so default(ReadOnlyShipmentTypeEnum) is
 * AirExport, not None.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public enum ReadOnlyShipmentTypeEnum
    {
        None = -1,
        AirExport = 0,
        OceanExport = 1,
        OceanImport = 2,
        RoadExport = 3,
        RoadImport = 4
    }
}
