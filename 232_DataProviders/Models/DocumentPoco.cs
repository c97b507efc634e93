/*
 * Maps one document row with a required code id, an optional status id, part, quantity, reference
 * and reason values, and an int row version.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[Document]")]
    [PrimaryKey("DocumentId", AutoIncrement = false)]
    public class DocumentPoco
    {
        [Column("DocumentID")]
        public Guid DocumentId { get; set; }

        [Column("StatusID")]
        public Guid? StatusId { get; set; }

        [Column("CodeID")]
        public Guid CodeId { get; set; }

        [Column("Part")]
        public string Part { get; set; }

        /// <summary>
        /// Quantity is a double?, so null means no stored quantity, which is not the same as zero.
        /// </summary>
        [Column("Quantity")]
        public double? Quantity { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("Reason")]
        public string Reason { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
