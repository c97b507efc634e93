/*
 * Pairs a saved template's EntityIdentifierDto with an int RowVersion, matching the RowVersion
 * field on CdsDeclarationTemplateDto; both serialise through WCF and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SaveCdsDeclarationTemplateResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto TemplateIdentifier { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public int RowVersion { get; set; }
    }
}
