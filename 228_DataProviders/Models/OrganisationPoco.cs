/*
 * Maps [System].[Organisation] rows, keyed by a caller-supplied OrganisationID, to a name and an
 * Eori value; RolePoco.OrganisationId refers to this key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[Organisation]")]
    [PrimaryKey("OrganisationID", autoIncrement = false)]
    public class OrganisationPoco
    {
        [Column("OrganisationID")]
        public Guid OrganisationId { get; set; }
        [Column("OrganisationName")]
        public string OrganisationName { get; set; }
        [Column("Eori")]
        public string Eori { get; set; }
    }
}
