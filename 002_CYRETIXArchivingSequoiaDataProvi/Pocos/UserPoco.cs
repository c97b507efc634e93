/*
 * Maps rows of the [System].[User] table to objects through PetaPoco, one property per column.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[System].[User]")]
    [PrimaryKey("UserId", autoIncrement = false)]
    public class UserPoco
    {
        /// <summary>
        /// The key is not auto-incremented, so callers must assign this Guid before inserting a
        /// row.
        /// </summary>
        [Column("UserID")]
        public Guid UserId { get; set; }

        [Column("OrganisationID")]
        public Guid OrganisationId { get; set; }

        [Column("UserName")]
        public string UserName { get; set; }
    }
}
