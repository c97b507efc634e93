/*
 * Carries a control decision notification for one movement, which CtcResponseDto exposes as
 * ControlDecisionNotification. Along with the references, notification type and time, office,
 * holder and representative with a contact person, it holds two lists. One list holds the
 * controls, each a CtcResponse060ControlDto with a sequence number, type and free text; the other
 * holds the documents involved.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse060Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String NotificationType { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public DateTime? ControlNotificationUtc { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public String TirHolderIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
        [DataMember]
        [ProtoMember(800)]
        public String RepresentativeIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(900)]
        public String RepresentativeStatus { get; set; }
        [DataMember]
        [ProtoMember(1000)]
        public CtcContactPersonDto RepresentativeContact { get; set; }
        /// <summary>
        /// Both lists start empty, so a message with no controls or documents gives empty lists
        /// rather than null when the object is built in code or read by protobuf-net.
        /// </summary>
        [DataMember]
        [ProtoMember(1100)]
        public List<CtcResponse060ControlDto> TypeOfControls { get; set; } = new List<CtcResponse060ControlDto>();
        [DataMember]
        [ProtoMember(1200)]
        public List<CtcDocumentDto> Documents { get; set; } = new List<CtcDocumentDto>();
    }

    [DataContract]
    [ProtoContract]
    public class CtcResponse060ControlDto
    {
        /// <summary>
        /// This is nullable, and nothing here checks that the numbers are unique or contiguous.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public Int32? SequenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String Type { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String Text { get; set; }
    }
}
