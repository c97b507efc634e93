/*
 * Request carrying raw XML as one string at protobuf tag 10, which is null when unset.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class MapXmlToJobHeaderRequest
    {
        [DataMember, ProtoMember(10)]
        public string Xml { get; set; }
    }
}
