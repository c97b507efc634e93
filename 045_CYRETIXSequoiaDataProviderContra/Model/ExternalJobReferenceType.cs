/*
 * Declares a job reference type with a code, a description, a user-defined flag and a set of bool
 * flags. The flags say whether the reference maps on inventory links and whether it is mandatory
 * for each job kind.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IExternalJobReferenceTypeData
    {
        System.Guid JobReferenceTypeId { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        bool IsUserDefined { get; set; }
        bool MapExternalReferenceOnInventoryLink { get; set; }
        /// <summary>
        /// Each mandatory flag is an independent bool, one per air, ocean and road import and
        /// export and per transit movement, so any mix can be set.
        /// </summary>
        bool MandatoryForAirImportJobs { get; set; }
        bool MandatoryForOceanImportJobs { get; set; }
        bool MandatoryForRoadImportJobs { get; set; }
        bool MandatoryForAirExportJobs { get; set; }
        bool MandatoryForOceanExportJobs { get; set; }
        bool MandatoryForRoadExportJobs { get; set; }
        bool MandatoryForTransitMovements { get; set; }
    }
}
