namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum ReportJobType
    {
        AirExport,
        AirImport,
        OceanExport,
        OceanImport,
        RoadExport,
        RoadImport
    }
}
