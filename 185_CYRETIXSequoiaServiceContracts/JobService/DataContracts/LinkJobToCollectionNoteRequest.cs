/*
 * Request pairing a collection note identifier (tag 10) with a job identifier (tag 20); the
 * collection note comes first in tag order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class LinkJobToCollectionNoteRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto CollectionNoteIdentifier { get; set; }

        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
