/*
 * Response carrying one declaration object, which stays null unless the sender assigns it.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationInLastKnownAcceptedStateResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationDto CdsDeclaration { get; set; }
    }
}
