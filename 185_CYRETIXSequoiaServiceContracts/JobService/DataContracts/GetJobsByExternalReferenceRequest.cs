/*
 * Request pairing an external reference type name (tag 10) with the reference value (tag 20); both
 * are plain strings that may be null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobsByExternalReferenceRequest
    {
        [DataMember, ProtoMember(10)]
        public string ExternalReferenceType { get; set; }

        [DataMember, ProtoMember(20)]
        public string Reference { get; set; }
    }
}
