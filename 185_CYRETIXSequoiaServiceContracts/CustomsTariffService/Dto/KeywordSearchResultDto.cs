/*
 * Carries one keyword search hit: a chapter number, an optional sub-heading number and a
 * description. It is serializable by both the data contract serializer and protobuf-net, with each
 * ProtoMember tag number fixed on the wire.
 */
using System.Linq;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    /// <summary>
    /// Will be returned from results of CustomsTariffService KeywordSearch
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class KeywordSearchResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public int ChapterNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int? ChapterSubHeadingNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
