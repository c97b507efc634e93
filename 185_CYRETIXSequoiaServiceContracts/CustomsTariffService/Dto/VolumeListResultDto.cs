/*
 * Describes one volume file entry in a listing: its file name, description, category and an
 * integer sort order. It is serialized by both data contract and protobuf-net, and its ProtoMember
 * tag numbers must stay unchanged.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// DTO for client to server pdf retrieval
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class VolumeListResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string FileName { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int SortOrder { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Category { get; set; }
    }
}
