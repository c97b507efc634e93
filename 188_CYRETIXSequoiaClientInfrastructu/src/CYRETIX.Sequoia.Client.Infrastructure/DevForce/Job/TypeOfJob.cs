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
        RoadExport
    }
}
