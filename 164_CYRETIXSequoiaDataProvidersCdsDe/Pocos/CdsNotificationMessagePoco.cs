/*
 * Maps a CDS.CdsNotificationMessage row: notification text linked to one message log by
 * CdsMessageLogId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[CDS].[CdsNotificationMessage]")]
    [global::PetaPoco.PrimaryKey("CdsMessageNotificationID", AutoIncrement = false)]
    public class CdsNotificationMessagePoco
    {
        [global::PetaPoco.Column("CdsMessageNotificationID")]
        public Guid CdsMessageNotificationId { get; set; }
        [global::PetaPoco.Column("CdsMessageLogID")]
        public Guid CdsMessageLogId { get; set; }
        /// <summary>
        /// PetaPoco puts the Column string in SQL, not the property name, so the string must match
        /// the table column exactly.
        /// </summary>
        [global::PetaPoco.Column("NotificationMesssage")]
        public string NotificationMesssage { get; set; }
    }
}
