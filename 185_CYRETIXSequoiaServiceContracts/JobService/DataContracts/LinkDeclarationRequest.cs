/*
 * Request pairing a job header Guid (tag 10) with a declaration Guid (tag 20); both are
 * non-nullable, so neither can be sent as null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class LinkDeclarationRequest
    {
        [DataMember, ProtoMember(10)]
        public System.Guid JobHeaderId { get; set; }

        [DataMember, ProtoMember(20)]
        public System.Guid DeclarationId { get; set; }
    }
}
