/*
 * Request for the locally stored details of a declaration, identified by an entity identifier DTO
 * under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetLocallyStoredCtcDeclarationDetailsRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto CtcDeclarationIdentifierDto { get; set; }
    }
}
