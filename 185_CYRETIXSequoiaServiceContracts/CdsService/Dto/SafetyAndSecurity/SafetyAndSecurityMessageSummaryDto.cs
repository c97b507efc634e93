/*
 * One row of a declaration's message history: message id and name, direction, send status with its
 * description, the status time and who submitted it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityMessageSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid MessageId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MessageName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Direction { get; set; }

        /// <summary>
        /// Non-nullable value fields read back as 0, Guid.Empty or DateTime.MinValue when absent,
        /// so a default cannot be told apart from a real zero.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public int MessageSendStatus { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string MessageSendStatusDescription { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public DateTime MessageStatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string SubmittedBy { get; set; }
    }
}
