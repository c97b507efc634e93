/*
 * Maps a row of the system volume code table for PetaPoco: a Guid key, a code, a description and a
 * decimal conversion factor.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[System].[VolumeCode]")]
    [PrimaryKey("VolumeCodeID", autoIncrement = false)]
    public class VolumeCodePoco
    {
        [Column("VolumeCodeID")]
        public Guid VolumeCodeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ConversionFactor")]
        public decimal ConversionFactor { get; set; }
    }
}
