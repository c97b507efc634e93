/*
 * Maps an ICS code lookup row for PetaPoco: a caller-set Guid key, a code, a description and an
 * optional modification time.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[IcsCode]")]
    [PrimaryKey("IcsCodeId", AutoIncrement = false)]
    public class IcsCodePoco
    {
        [Column("IcsCodeID")]
        public Guid IcsCodeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
