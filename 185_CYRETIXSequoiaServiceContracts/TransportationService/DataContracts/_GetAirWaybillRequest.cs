/*
 * Request for one air waybill, identified by the entity identifier under tag 20 and qualified by
 * an integer waybill type under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAirWaybillRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public int AirWaybillType { get; set; }
        
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto EntityIdentifier { get; set; }
    }
}
