/*
 * Reply carrying the job header identifier linked to a Cds declaration, serialized under protobuf
 * tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetJobLinkedToCdsDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto JobHeaderIdentifier { get; set; }
    }
}
