/*
 * Maps a row of the system volume conversion table, holding only a Guid key and an integer amount.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

    [TableName("[System].[VolumeConversion]")]
    [PrimaryKey("VolumeConversionID", autoIncrement = false)]
    public class VolumeConversionPoco
    {
        [Column("VolumeConversionID")]
        public Guid VolumeConversionId { get; set; }

        [Column("Amount")]
        public int Amount { get; set; }
    }
}
