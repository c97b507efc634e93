/*
 * Request wrapping a query description used to select unassigned chief declarations, under
 * protobuf tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetUnassignedChiefDeclarationsRequest
    {
        [DataMember, ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }
    }
}
