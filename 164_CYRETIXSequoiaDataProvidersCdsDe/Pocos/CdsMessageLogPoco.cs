/*
 * Maps a CDS.CdsMessageLog row: one logged message for a declaration, with an integer MessageId,
 * type, action and timestamp. The related request and notification rows point back to it through
 * CdsMessageLogId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[CDS].[CdsMessageLog]")]
    [global::PetaPoco.PrimaryKey("CdsMessageLogID", AutoIncrement = false)]
    public class CdsMessageLogPoco
    {
        [global::PetaPoco.Column("CdsMessageLogID")]
        public Guid CdsMessageLogId { get; set; }
        [global::PetaPoco.Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }
        [global::PetaPoco.Column("MessageId")]
        public int MessageId { get; set; }
        [global::PetaPoco.Column("MessageType")]
        public string MessageType { get; set; }
        [global::PetaPoco.Column("MessageAction")]
        public string MessageAction { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [global::PetaPoco.Column("HeliosMessageID")]
        public Guid? HeliosMessageId { get; set; }

        /// <summary>
        /// Notification and Request are marked Ignore, so PetaPoco neither reads nor writes them.
        /// They stay null until code loads them from their own tables.
        /// </summary>
        [global::PetaPoco.Ignore]
        public CdsNotificationMessagePoco Notification { get; set; }
        [global::PetaPoco.Ignore]
        public CdsRequestMessagePoco Request { get; set; }

    }
}
