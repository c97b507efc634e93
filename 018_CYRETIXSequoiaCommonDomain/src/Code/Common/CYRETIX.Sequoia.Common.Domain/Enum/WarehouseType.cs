namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum WarehouseType
    {
        PrivateWarehouse = 0,
        PublicWarehouseType1 = 1,
        PublicWarehouseType2 = 2
    }
}
