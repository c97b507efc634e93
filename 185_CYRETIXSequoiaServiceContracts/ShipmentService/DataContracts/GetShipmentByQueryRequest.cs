/*
 * A request wrapping a single query object, serialised as protobuf field 10 and as a DataContract
 * member.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetShipmentByQueryRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }
    }
}
