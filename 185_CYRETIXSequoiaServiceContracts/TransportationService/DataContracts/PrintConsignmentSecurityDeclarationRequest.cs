/*
 * Names the parent entity whose consignment security declaration is printed, with the same
 * identifier shape as the Get request.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class PrintConsignmentSecurityDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ParentIdentifier { get; set; }
    }
}
