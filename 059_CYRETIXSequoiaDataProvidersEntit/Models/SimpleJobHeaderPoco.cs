/*
 * Maps a narrow view of [Job].[JobHeader]: the key, an optional shipment link and the deleted
 * flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobHeader]")]
    [PrimaryKey("JobHeaderId", autoIncrement = false)]
    public class SimpleJobHeaderPoco
    {
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        /// <summary>
        /// Nullable, so a header with no shipment reads as null.
        /// </summary>
        [Column("ShipmentID")]
        public Guid? ShipmentId { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
    }
}
