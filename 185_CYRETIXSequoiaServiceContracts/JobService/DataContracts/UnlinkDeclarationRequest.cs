/*
 * Request identifying the declaration to unlink by one Guid at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UnlinkDeclarationRequest
    {
        [DataMember, ProtoMember(10)]
        public System.Guid DeclarationId { get; set; }
    }
}
