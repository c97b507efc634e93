/*
 * Holds one guarantee reference inside a CtcGuaranteesDto entry, with its access code and an
 * optional amount and currency. It serialises through both data contracts and protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcGuaranteeReferenceDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string AccessCode { get; set; }

        /// <summary>
        /// Nullable, so an unspecified amount stays null instead of 0.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public decimal? AmountToBeCovered { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string Currency { get; set; }
    }
}
