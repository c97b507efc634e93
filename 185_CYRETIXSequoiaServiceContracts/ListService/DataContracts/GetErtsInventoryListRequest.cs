/*
 * Requests one page of the ERTS inventory list: filter criteria, a page number and a
 * CheckRecentChangeCacheOnly flag, sent as data members and protobuf fields 1, 2 and 3.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetErtsInventoryListRequest
    {
        [DataMember]
        [ProtoMember(1)]
        public FilterCriteriaDto SequoiaQuery { get; set; }
        [DataMember]
        [ProtoMember(2)]
        public int PageNumber { get; set; }
        [DataMember]
        [ProtoMember(3)]
        public bool CheckRecentChangeCacheOnly { get; set; }
    }
}
