namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    public enum TypeOfJob
    {
        None,
        AirImport,
        AirExport,
        OceanImport,
        OceanExport,
        RoadImport,
        RoadExport,
        // the kinds the job module's builders and openers name as well (written for the build)
        Import,
        Export,
        OLE,
        CdsImport,
        CdsExport,
        CdsSafetyAndSecurity,
        CdsExportSafetyAndSecurity,
        // the other names the job module gives the kinds above
        Undefined = None,
        NotSet = None,
        ImportAir = AirImport,
        ExportAir = AirExport,
        ImportOcean = OceanImport,
        ImportSea = OceanImport,
        ExportOcean = OceanExport,
        ExportSea = OceanExport,
        ImportRoad = RoadImport,
        ExportRoad = RoadExport,
        RoadImportJob = RoadImport,
        RoadExportJob = RoadExport
    }
}
