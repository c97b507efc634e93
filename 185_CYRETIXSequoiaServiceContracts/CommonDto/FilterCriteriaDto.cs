/*
 * Holds a single query string, QueryValue, for WCF data contracts and for protobuf-net under field
 * tag 1.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CommonDto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class FilterCriteriaDto
    {
        [DataMember]
        [ProtoMember(1)]
        public string QueryValue { get; set; }
    }
}
