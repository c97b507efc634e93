/*
 * Maps a document status lookup row for PetaPoco: a caller-set Guid key, a code, a description and
 * an optional time of last change.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[DocumentStatus]")]
    [PrimaryKey("DocumentStatusId", AutoIncrement = false)]
    public class DocumentStatusPoco
    {
        [Column("DocumentStatusID")]
        public Guid DocumentStatusId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
