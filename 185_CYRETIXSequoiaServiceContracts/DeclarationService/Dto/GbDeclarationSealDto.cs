/*
 * Holds one seal of a GB declaration: its identifier and its number, kept as a string, for WCF and
 * protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationSealDto
    {
        [DataMember]
        [ProtoMember(10)]
        public System.Guid SealId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Number { get; set; }
    }
}
