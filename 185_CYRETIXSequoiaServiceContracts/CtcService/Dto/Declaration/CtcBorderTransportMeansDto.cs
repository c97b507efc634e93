/*
 * Describes one means of transport at the border, held in a consignment's MeansOfTransportAtBorder
 * list, for both WCF data contracts and protobuf-net, with wire tags spaced by hundreds.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcBorderTransportMeansDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string CustomsOfficeReferenceNumber { get; set; }

        /// <summary>
        /// Nullable int, so protobuf-net omits it when null but writes an explicit 0, keeping "not
        /// given" distinct from zero after a round trip.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public int? IdentificationType { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string IdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string Nationality { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string ConveyanceReferenceNumber { get; set; }
    }
}
