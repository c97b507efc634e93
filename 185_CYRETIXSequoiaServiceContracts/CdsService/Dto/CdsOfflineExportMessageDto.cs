/*
 * Records one message in an offline export exchange: its own Guid, an optional Helios Guid, an
 * integer message id, type, text payload, time and submitter. It also links to the request that
 * was sent, the notification that came back, or both.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using LookupService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CdsOfflineExportMessageDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsOfflineExportMessageId { get; set; }

        /// <summary>
        /// HeliosMessageId is nullable, but MessageId is a non-nullable int that reads as zero when
        /// unset.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? HeliosMessageId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int MessageId { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string MessageType { get; set; }

        /// <summary>
        /// The payload is held as a plain string, and its format is not checked here.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string MessagePayload { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? MessageDateTime { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string SubmittedBy { get; set; }

        /// <summary>
        /// Both the request and the notification are reference types that may be null. Nothing in
        /// this class requires either one or stops both from being set.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public CdsOfflineExportMessageRequestDto OfflineExportMessageRequest { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public ExportResponseMessageDto OfflineExportMessageNotification { get; set; }
    }
}
