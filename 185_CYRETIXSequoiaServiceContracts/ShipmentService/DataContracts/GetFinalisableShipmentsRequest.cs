/*
 * Request that filters finalisable shipments by Master and House reference strings and by a
 * ShipmentTypeLookupDto.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetFinalisableShipmentsRequest
    {
        /// <summary>
        /// Tags 10, 20 and 30 fix each member's protobuf field number; renumbering them breaks
        /// messages already serialized.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public ShipmentTypeLookupDto ShipmentType { get; set; }
    }
}
