/*
 * Summary query request that combines a shared SequoiaQueryDto with a separate string Key, sent as
 * protobuf fields 10 and 20.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetQuanebexInventorySummaryRequest
    {

        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQueryDto { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Key { get; set; }

    }
}
