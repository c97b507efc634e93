/*
 * Maps rows of [System].[BadgeGatewayView] to a badge's role, location, name and gateway name,
 * keyed by BadgeID; autoIncrement = false tells PetaPoco not to expect a database-generated key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[BadgeGatewayView]")]
    [PrimaryKey("BadgeID", autoIncrement = false)]
    public class BadgeGatewayViewPoco
    {
        [Column("BadgeID")]
        public Guid BadgeId { get; set; }

        [Column("Role")]
        public string Role { get; set; }

        [Column("Location")]
        public string Location { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("GatewayName")]
        public string GatewayName { get; set; }
    }
}
