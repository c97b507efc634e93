/*
 * Maps one row of [System].[ToastNotification], the stored form of a toast notification, which
 * ToastNotificationMapper converts to and from IToastNotificationData. UserNotificationPoco links
 * notifications to users through ToastNotificationID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[ToastNotification]")]
    [PrimaryKey("ToastNotificationID", autoIncrement = false)]
    public class ToastNotificationPoco
    {
        [Column("ToastNotificationID")]
        public Guid ToastNotificationId { get; set; }
        [Column("ConversationID")]
        public Guid ConversationId { get; set; }
        [Column("Title")]
        public string Title { get; set; }
        [Column("Message")]
        public string Message { get; set; }
        [Column("ProcessUri")]
        public string ProcessUri { get; set; }
        [Column("IconType")]
        public int IconType { get; set; }
        [Column("NotDismissable")]
        public bool NotDismissable { get; set; }
        [Column("ShouldPopup")]
        public bool ShouldPopup { get; set; }
        [Column("HighImportance")]
        public bool HighImportance { get; set; }
        [Column("Timestamp")]
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// The property ExpiryDate reads the Expiry column and is nullable, so a notification can
        /// have no expiry.
        /// </summary>
        [Column("Expiry")]
        public DateTime? ExpiryDate { get; set; }
    }
}
