/*
 * Request contract carrying a declaration identifier, a declaration item identifier and a list of
 * removals identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LinkDeclarationItemToRemovalsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto DeclarationItemIdentifier { get; set; }

        /// <summary>
        /// No initializer, so this is null unless set; protobuf-net writes each entry as a repeated
        /// field 30.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public IList<EntityIdentifierDto> RemovalsIdentifiers { get; set; }
    }
}
