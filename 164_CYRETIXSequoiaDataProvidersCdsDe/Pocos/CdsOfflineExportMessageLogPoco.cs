/*
 * Maps a CDS.CdsOfflineExportMessageLog row: one message tied to an offline export declaration by
 * CdsOfflineExportDeclarationId. The payload is stored inline as text, whereas CdsMessageLog keeps
 * requests and notifications in separate tables.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[CDS].[CdsOfflineExportMessageLog]")]
    [global::PetaPoco.PrimaryKey("CdsOfflineExportMessageLogID", AutoIncrement = false)]
    public class CdsOfflineExportMessageLogPoco
    {
        [global::PetaPoco.Column("CdsOfflineExportMessageLogID")]
        public Guid CdsOfflineExportMessageLogId { get; set; }
        [global::PetaPoco.Column("CdsOfflineExportDeclarationID")]
        public Guid CdsOfflineExportDeclarationId { get; set; }
        [global::PetaPoco.Column("HeliosMessageID")]
        public Guid? HeliosMessageId { get; set; }
        [global::PetaPoco.Column("MessageID")]
        public int MessageId { get; set; }
        [global::PetaPoco.Column("MessageType")]
        public string MessageType { get; set; }
        [global::PetaPoco.Column("MessagePayload")]
        public string MessagePayload { get; set; }
        /// <summary>
        /// MessageDateTime is nullable, so a message row may have no time recorded.
        /// </summary>
        [global::PetaPoco.Column("MessageDateTime")]
        public DateTime? MessageDateTime { get; set; }
        [global::PetaPoco.Column("SubmittedBy")]
        public string SubmittedBy { get; set; }
    }
}
