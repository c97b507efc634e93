/*
 * Carries the result of building an ICS declaration: the declaration DTO, identifiers of
 * associated CDS declarations and any build error messages, serializable by both DataContract and
 * protobuf with tags 10, 20 and 30.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildIcsDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto Declaration { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public IList<EntityIdentifierDto> AssociatedCdsDeclarationIdentifiers { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public IList<string> BuildErrors { get; set; }

        /// <summary>
        /// Both lists start empty so callers can add to them without null checks.
        /// </summary>
        public BuildIcsDeclarationResponse()
        {
            //Initialize
            this.BuildErrors = new List<string>();
            this.AssociatedCdsDeclarationIdentifiers = new List<EntityIdentifierDto>();
        }
    }
}
