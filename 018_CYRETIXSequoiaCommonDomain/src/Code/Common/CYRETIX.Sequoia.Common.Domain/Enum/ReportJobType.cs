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
        Roi
    }
}
