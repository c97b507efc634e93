/*
 * Maps rows of [System].[UserBadgeCodes], linking a user to a badge with its code, type, location
 * and gateway, plus the role and role type name. BadgeId, Location and GatewayName match fields of
 * BadgeGatewayViewPoco.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[UserBadgeCodes]")]
    [PrimaryKey("UserBadgeCodesID", autoIncrement = false)]
    public class UserBadgeCodePoco
    {
        /// <summary>
        /// Unlike the keys of the other row classes, this key is a nullable Guid, and PetaPoco does
        /// not generate it because autoIncrement is off.
        /// </summary>
        [Column("UserBadgeCodesID")]
        public Guid? UserBadgeCodesId { get; set; }

        [Column("RoleID")] 
        public Guid RoleId { get; set; }

        [Column("RoleTypeID")]
        public Guid RoleTypeId { get; set; }

        [Column("RoleTypeName")]
        public string RoleTypeName { get; set; }

        [Column("BadgeID")]
        public Guid BadgeId { get; set; }

        [Column("BadgeCode")]
        public string BadgeCode { get; set; }

        [Column("UserID")]
        public Guid UserId { get; set; }

        [Column("Location")]
        public string Location { get; set; }

        [Column("BadgeTypeName")]
        public string BadgeTypeName { get; set; }

        [Column("BadgeTypeID")]
        public Guid BadgeTypeId { get; set; }

        [Column("GatewayName")]
        public string GatewayName { get; set; }
    }
   
}
