/*
 * Carries the no-release-for-transit outcome for one movement, which CtcResponseDto exposes as
 * NoReleaseForTransit. Along with the reference, submission time and office, it holds a Code with
 * its Text and CodeDescription, plus the TIR holder, the holder party and a representative type
 * imported from the Declaration namespace.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse051Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public DateTime? DeclarationSubmissionUtc { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String Code { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String Text { get; set; }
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
        public CtcRepresentativeDto Representative { get; set; }
        /// <summary>
        /// CodeDescription pairs with Code but takes the last tag, 900; the tags define the
        /// protobuf wire layout, not the order of the members.
        /// </summary>
        [DataMember]
        [ProtoMember(900)]
        public String CodeDescription { get; set; }
    }
}
