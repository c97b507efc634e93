namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum OceanDocumentType
    {
        ShipmentHouse = 0,
        ShipmentMaster = 1,
        Consolidation = 2
    }
}
