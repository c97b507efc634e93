
namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    /// <summary>
    /// Defines an entity representing a reference type which can
    /// be  associated with a job.
    /// </summary>
    public interface IExternalJobReferenceType : ISequoiaEntity
    {
        string Code { get; set; }
        string Description { get; set; }
        bool IsUserDefined { get; set; }
        bool MapExternalReferenceOnInventoryLink { get; set; }
        bool MandatoryForAirImportJobs { get; set; }
        bool MandatoryForOceanImportJobs { get; set; }
        bool MandatoryForRoadImportJobs { get; set; }
        bool MandatoryForAirExportJobs { get; set; }
        bool MandatoryForOceanExportJobs { get; set; }
        bool MandatoryForRoadExportJobs { get; set; }
        bool MandatoryForTransitMovements { get; set; }
    }
}
