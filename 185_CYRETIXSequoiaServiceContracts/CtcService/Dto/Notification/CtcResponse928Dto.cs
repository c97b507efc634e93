/*
 * Acknowledgement that CtcResponseDto exposes as Acknowledgement; it carries a local reference
 * number but no movement reference number, along with the departure office and TIR holder details.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse928Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String TirHolderIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
    }
}
