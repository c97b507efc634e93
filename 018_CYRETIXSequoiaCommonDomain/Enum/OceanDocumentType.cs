namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum OceanDocumentType
    {
        ShipmentHouse = 0,
        ShipmentMaster = 1,
        Consolidation = 2,
        MasterBillOfLading = ShipmentMaster, HouseBillOfLading = ShipmentHouse // the names the export module's ocean shipment editor reads (written for the build)
    }
}
