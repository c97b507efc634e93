/*
 * Sends a consignment security declaration to save, and the save response and the Get response
 * carry the same DTO type.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveConsignmentSecurityDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public ConsignmentSecurityDeclarationDto ConsignmentSecurityDeclaration { get; set; }
    }
}
