/*
 * Carries an EntityID and DecisionDate pair from query results; no table attribute ties it to one
 * table.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    public class ArchiveIdentifierPoco
    {
        [Column("EntityID")]
        public Guid EntityId { get; set; }
        [Column("DecisionDate")]
        public DateTime DecisionDate { get; set; }
    }
}
