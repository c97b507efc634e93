/*
 * Request message that names a declaration by identifier and carries error strings for it. It has
 * the same shape and tags as the arrival error request.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class AddDeclarationErrorRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto NctsDeclarationIdentifier { get; set; }

        /// <summary>
        /// Tag 20 must stay fixed, because messages already encoded with it rely on that number.
        /// </summary>
        [DataMember]    
        [ProtoMember(20)]
        public List<string> MessageErrors { get; set; }
    }
}
