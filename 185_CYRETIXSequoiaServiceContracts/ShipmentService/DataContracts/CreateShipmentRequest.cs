/*
 * Request carrying a full ShipmentDto record to create, serialized under protobuf tag 10 and as a
 * data member.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateShipmentRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public ShipmentDto ShipmentRecord { get; set; }
    }
    }
