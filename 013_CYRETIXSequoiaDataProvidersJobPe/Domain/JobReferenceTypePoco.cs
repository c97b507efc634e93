/*
 * Maps a job reference type row from its view for PetaPoco, with a set of boolean flags, one for
 * each import or export mode and one for transit movements.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[Job].[JobReferenceTypeView]")]
    [PrimaryKey("JobReferenceTypeID", autoIncrement = false)]
    public class JobReferenceTypePoco
    {
        /// <summary>
        /// This attribute maps the ID-cased column onto the Id-cased property; the other attributes
        /// name columns that already match their properties.
        /// </summary>
        [Column("JobReferenceTypeID")]
        public Guid JobReferenceTypeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("IsUserDefined")]
        public bool IsUserDefined { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("MapExternalReferenceOnInventoryLink")]
        public bool MapExternalReferenceOnInventoryLink { get; set; }


        [Column("MandatoryForAirImportJobs")]
        public bool MandatoryForAirImportJobs { get; set; }

        [Column("MandatoryForOceanImportJobs")]
        public bool MandatoryForOceanImportJobs { get; set; }

        [Column("MandatoryForRoadImportJobs")]
        public bool MandatoryForRoadImportJobs { get; set; }


        [Column("MandatoryForAirExportJobs")]
        public bool MandatoryForAirExportJobs { get; set; }

        [Column("MandatoryForOceanExportJobs")]
        public bool MandatoryForOceanExportJobs { get; set; }

        [Column("MandatoryForRoadExportJobs")]
        public bool MandatoryForRoadExportJobs { get; set; }

        
        [Column("MandatoryForTransitMovements")]
        public bool MandatoryForTransitMovements { get; set; }
    }
}
