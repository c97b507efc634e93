/*
 * Holds one badge row as PetaPoco maps it: BadgeCode is read from the Role column and
 * BadgeLocation from the IataPortCode column.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    public class BadgeDataPoco
    {
        [Column("BadgeID")]
        public Guid BadgeId { get; set; }
        
        [Column("Role")]
        public string BadgeCode { get; set; }

        [Column("IataPortCode")]
        public string BadgeLocation { get; set; }
    }
}
