/*
 * Pairs a declaration's Guid with a trader reference string in a two-member contract that both
 * serializers can read.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class QuanebexRelatedDeclarationDto 
    {
        [DataMember]
        [ProtoMember(5)]
        public System.Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }
    }
}
