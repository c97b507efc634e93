/*
 * Request giving an air waybill number split into a Prefix and a Master part, in protobuf fields
 * 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetLatestShipmentByAirWaybillNumberRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string Prefix { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Master { get; set; }
    }
}
