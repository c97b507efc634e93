/*
 * Request to delete several air waybill stock entries at once, passed as a list of identifiers
 * under protobuf tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteAirWaybillStockRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> AirWaybillStockIdentifiers { get; set; }
    }
}
