namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum WarehouseType
    {
        PrivateWarehouse = 0,
        PublicWarehouseType1 = 1,
        PublicWarehouseType2 = 2,
        // the names the CDS declaration builder (057) uses: the three authorisation types above (CWP, CW1, CW2),
        // and the warehouse kinds whose document codes it adds (C517, C518, C519)
        NotApplicable = PrivateWarehouse,
        TypeOne = PublicWarehouseType1,
        TypeTwo = PublicWarehouseType2,
        ExportOnly = 3,
        TemporaryStorage = 4,
        FreePort = 5,
        // the names the CDS client module's warehouse authorisation manager gives the same kinds (C517, C518, C519) (written for the build)
        Cfs = ExportOnly, Epz = TemporaryStorage, FreeZone = FreePort
    }
}
