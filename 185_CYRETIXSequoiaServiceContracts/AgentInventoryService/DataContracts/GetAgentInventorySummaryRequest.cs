/*
 * Summary search request pairing a shared SequoiaQueryDto with a Key string, tagged 10 and 20 for
 * protobuf-net and marked for WCF.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    /// <summary>
    /// Summary description for GetAgentInventorySummaryRequest.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class GetAgentInventorySummaryRequest
    {
        [ProtoMember(10), DataMember]
        public SequoiaQueryDto SequoiaQueryDto { get; set; }

        [ProtoMember(20), DataMember]
        public string Key { get; set; }
    }
}
