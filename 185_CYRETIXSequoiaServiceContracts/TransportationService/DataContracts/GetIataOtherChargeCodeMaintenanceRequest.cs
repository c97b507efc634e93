/*
 * Passes a SequoiaQueryDto as the only input for fetching IATA other charge code maintenance
 * records.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeMaintenanceRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }
    }
}
