/*
 * Holds a declaration UCR, a clearance reference, two bool flags and a declaration identifier for
 * supplementary export information, serialisable by WCF and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SupplementaryExportDeclarationInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string ClearanceReference { get; set; }
        /// <summary>
        /// IsC21 and IsSimplified are independent bools defaulting to false, and nothing here stops
        /// both being set at once.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public bool IsC21 { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public bool IsSimplified { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
