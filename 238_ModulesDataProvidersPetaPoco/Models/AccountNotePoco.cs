/*
 * Maps account note query columns by name onto properties that have no table attribute, reading
 * AlertLevel from the DisplayOrder column and AccountName from Name.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
    public class AccountNotePoco
    {
        [Column("ClientNoteID")]
        public Guid ClientNoteId { get; set; }

        [Column("Name")]
        public string AccountName { get; set; }

        [Column("DisplayOrder")]
        public int AlertLevel { get; set; }

        [Column("ClientNote")]
        public string ClientNote { get; set; }
    }
}
