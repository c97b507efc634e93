/*
 * Maps [System].[UserNotification] rows, each pairing a ToastNotificationPoco with a user by their
 * IDs, under its own caller-supplied UserNotificationID key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[UserNotification]")]
    [PrimaryKey("UserNotificationID", autoIncrement = false)]
    public class UserNotificationPoco
    {
        [Column("UserNotificationID")]
        public Guid UserNotificationId { get; set; }
        [Column("ToastNotificationID")]
        public Guid ToastNotificationId { get; set; }
        [Column("UserID")]
        public Guid UserId { get; set; }
    }
}
