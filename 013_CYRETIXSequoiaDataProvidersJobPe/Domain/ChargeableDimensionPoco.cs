/*
 * Maps the Job.ChargeableDimension table, where each row holds a piece count, length, width,
 * height, gross weight, an optional package kind and marks, and is tied to a chargeable volume
 * row.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[Job].[ChargeableDimension]")]
    [PrimaryKey("ChargeableDimensionID", AutoIncrement = false)]
    public class ChargeableDimensionPoco
    {
        [Column("ChargeableDimensionID")]
        public Guid ChargeableDimensionId { get; set; }

        /// <summary>
        /// Holds the key of the ChargeableVolumePoco row that these dimensions belong to.
        /// </summary>
        [Column("ChargeableVolumeID")]
        public Guid ChargeableVolumeId { get; set; }

        [Column("NumberOfPieces")]
        public int NumberOfPieces { get; set; }

        [Column("Length")]
        public decimal Length { get; set; }

        [Column("Width")]
        public decimal Width { get; set; }

        [Column("Height")]
        public decimal Height { get; set; }

        [Column("GrossWeight")]
        public decimal GrossWeight { get; set; }

        [Column("PackageKindID")]
        public Guid? PackageKindId { get; set; }

        [Column("Marks")]
        public string Marks { get; set; }
    }
}
