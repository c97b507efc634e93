/*
 * Records one response message for a declaration: the message log entry it came from, its type and
 * status, and a slot for each kind of response body. The six body properties are separate nullable
 * references, and nothing here limits how many are set, so readers have to test each for null
 * rather than rely on MessageType alone.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDeclarationNotificationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityDeclarationNotificationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Non-nullable Guid, so an unset link reads as Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid MessageLogIdentifier { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string MessageType { get; set; }

        /// <summary>
        /// Plain int, so a missing status reads as 0, not null.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public int StatusCode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string StatusDescription { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public SafetyAndSecurityResponse328Dto Acceptance { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public SafetyAndSecurityResponse316Dto Rejection { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public SafetyAndSecurityResponse351Dto DoNotLoad { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public SafetyAndSecurityResponse304Dto AmendmentAcceptance { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public SafetyAndSecurityResponse305Dto AmendmentRejection { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public SafetyAndSecurityErrorResponseDto ErrorResponse { get; set; }
    }
}
