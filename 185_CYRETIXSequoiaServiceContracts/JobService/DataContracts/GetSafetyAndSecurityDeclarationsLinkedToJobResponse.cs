/*
 * Response listing safety and security declaration identifiers; the property initializer runs as
 * part of construction, so a new instance holds an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;


namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using ProtoBuf;

    [ProtoContract]
    [DataContract]
    public class GetSafetyAndSecurityDeclarationsLinkedToJobResponse
    {
        [ProtoMember(10)]
        [DataMember]
        public IList<EntityIdentifierDto> SafetyAndSecurityDeclarationIdentifiers { get; set; } = new List<EntityIdentifierDto>();
    }
}
