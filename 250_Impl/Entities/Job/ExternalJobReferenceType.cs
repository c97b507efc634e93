/*
 * Defines a reference type by code and description plus boolean flags, as auto-properties
 * implementing IExternalJobReferenceType. The flags only store values, and nothing here enforces
 * them.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class ExternalJobReferenceType : IExternalJobReferenceType
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsUserDefined { get; set; }
        public bool MapExternalReferenceOnInventoryLink { get; set; }
        /// <summary>
        /// The seven Mandatory flags are independent booleans that default to false, so any
        /// combination can be set, from none to all.
        /// </summary>
        public bool MandatoryForAirImportJobs { get; set; }
        public bool MandatoryForOceanImportJobs { get; set; }
        public bool MandatoryForRoadImportJobs { get; set; }
        public bool MandatoryForAirExportJobs { get; set; }
        public bool MandatoryForOceanExportJobs { get; set; }
        public bool MandatoryForRoadExportJobs { get; set; }
        public bool MandatoryForTransitMovements { get; set; }
    }
}
