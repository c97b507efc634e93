/*
 * Maps [System].[User] rows to UserInformationPoco, which holds a user's site, names, email
 * address, Windows SID and external ID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[User]")]
    [PrimaryKey("UserId", autoIncrement = false)]
    public class UserInformationPoco
    {
        [Column("UserID")]
        public Guid UserId { get; set; }

        [Column("SiteID")]
        public Guid SiteId { get; set; }

        /// <summary>
        /// UserName and ExternalId have no Column attribute, so PetaPoco maps them by property
        /// name; Email reads the EmailAddress column.
        /// </summary>
        public string UserName { get; set; }

        [Column("FullName")]
        public string FullName { get; set; }

        [Column("EmailAddress")]
        public string Email { get; set; }

        [Column("WindowsSID")]
        public string WindowsSid { get; set; }

        public string ExternalId { get; set; }
    }
   
}
