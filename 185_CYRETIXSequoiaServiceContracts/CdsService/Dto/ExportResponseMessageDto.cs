/*
 * Wraps one received export response message: its identifier, UCR, UCR part, MUCR, response type
 * and UTC receipt time, with slots for a query response and positive or negative control
 * responses.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class ExportResponseMessageDto 
    {
        [DataMember]
        [ProtoMember(100)]
        public Guid MessageIdentifier { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Ucr { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string UcrPart { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string Mucr { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string ResponseType { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public DateTime ReceivedUtc { get; set; }

        /// <summary>
        /// Nothing in this type ties which of these three nested DTOs is set to ResponseType, so
        /// consumers should check each for null.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public ExportQueryResponseDto QueryResponse { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public ExportControlPositiveResponseDto Ack { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public ExportControlNegativeResponseDto Nack { get; set; }
    }
}
