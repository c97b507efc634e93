namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum ReportJobType
    {
        AirExport,
        AirImport,
        OceanExport,
        OceanImport,
        RoadExport,
        RoadImport,
        // the job types of the job report (062 JobReportDataSource)
        Air,
        Ocean,
        Road,
        IAT,
        IOT,
        Roi,
        // the declaration and movement types of the job service's job report (006 JobReportProvider, JobService)
        FullExportDeclaration,
        FullImportDeclaration,
        WarehouseReceipt,
        WarehouseRemovalDeclaration,
        InterAirportRemoval,
        InterShedRemoval,
        OutwardsAduc,
        OutwardsCds,
        OutwardsSafetyAndSecurity,
        InwardsAduc,
        InwardsCds,
        InwardsSafetyAndSecurity
    }
}
