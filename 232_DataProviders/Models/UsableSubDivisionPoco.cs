/*
 * Holds a sub-division Guid, code and description. It names no table or key, so PetaPoco fills it
 * from query columns through the Column names.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    public class UsableSubDivisionPoco
    {
        [Column("SubDivisionID")]
        public Guid SubDivisionId { get; set; }
        
        [Column("SubDivisionCode")]
        public string SubDivisionCode { get; set; }
        
        [Column("Description")]
        public string Description { get; set; }
    }
}
