/*
 * Maps the Job.ChargeableVolume table, which ties a job header to a volume conversion and a volume
 * code, with a stored total volume and a flag for when no dimensions are available.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[Job].[ChargeableVolume]")]
    [PrimaryKey("ChargeableVolumeID", AutoIncrement = false)]
    public class ChargeableVolumePoco
    {
        /// <summary>
        /// ChargeableDimensionPoco rows point back to this key.
        /// </summary>
        [Column("ChargeableVolumeID")]
        public Guid ChargeableVolumeId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("VolumeConversionID")]
        public Guid VolumeConversionId { get; set; }

        [Column("VolumeCodeID")]
        public Guid VolumeCodeId { get; set; }

        [Column("NoDimensionsAvailable")]
        public bool NoDimensionsAvailable { get; set; }

        [Column("TotalVolume")]
        public decimal TotalVolume { get; set; }
    }
}
