/*
 * Maps a CDS.CdsRequestMessage row recording who submitted a message, when, and its request
 * metadata as text, linked to one message log by CdsMessageLogId. CdsMessageLogPoco.Request can
 * hold an instance, but PetaPoco does not fill it.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[CDS].[CdsRequestMessage]")]
    [global::PetaPoco.PrimaryKey("CdsRequestMessageID", AutoIncrement = false)]
    public class CdsRequestMessagePoco
    {
        [global::PetaPoco.Column("CdsRequestMessageID")]
        public Guid CdsRequestMessageId { get; set; }
        [global::PetaPoco.Column("CdsMessageLogID")]
        public Guid CdsMessageLogId { get; set; }
        [global::PetaPoco.Column("SubmittedBy")]
        public string SubmittedBy { get; set; }
        [global::PetaPoco.Column("SubmittedOn")]
        public DateTime SubmittedOn { get; set; }
        [global::PetaPoco.Column("RequestMetaData")]
        public string RequestMetaData { get; set; }
    }
}
