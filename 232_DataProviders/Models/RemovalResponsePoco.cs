/*
 * Maps one response to a removal: required removal and customs status ids, an entry number, status
 * text and a non-nullable entry date. The entry date reads as DateTime.MinValue on a new instance
 * until it is set.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[RemovalResponse]")]
    [PrimaryKey("RemovalResponseID", AutoIncrement = false)]
    public class RemovalResponsePoco
    {
        [Column("RemovalResponseID")]
        public Guid RemovalResponseId { get; set; }

        [Column("RemovalID")]
        public Guid RemovalId { get; set; }

        [Column("CustomsStatusID")]
        public Guid CustomsStatusId { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("CustomsStatusText")]
        public string CustomsStatusText { get; set; }

        [Column("DateOfEntry")]
        public DateTime DateOfEntry { get; set; }
    }
}
