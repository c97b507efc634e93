namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An external job reference type lookup interface
    /// </summary>
    public interface IExternalJobReferenceTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code for an external job reference type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an external job reference type lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for air import jobs
        /// </summary>
        bool MandatoryForAirImportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for ocean import jobs
        /// </summary>
        bool MandatoryForOceanImportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for road import jobs
        /// </summary>
        bool MandatoryForRoadImportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for air export jobs
        /// </summary>
        bool MandatoryForAirExportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for ocean export jobs
        /// </summary>
        bool MandatoryForOceanExportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for road export jobs
        /// </summary>
        bool MandatoryForRoadExportJobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the external job reference type is mandatory for transit movments
        /// </summary>
        bool MandatoryForTransitMovements { get; set; }
    }
}
