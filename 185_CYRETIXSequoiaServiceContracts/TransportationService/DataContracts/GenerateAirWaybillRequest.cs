/*
 * Request to generate an air waybill for the waybill described by the identifier object, carried
 * as protobuf field 10.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateAirWaybillRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public AirWaybillIdentifierDto AirWaybillIdentifierDto { get; set; }
    }
}
