/*
 * Describes a saved declaration template for listing or selection: its id, the template entity's
 * identifier, name, type, description, owning account and creator, serialisable by WCF and
 * protobuf-net.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CdsDeclarationTemplateInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationTemplateInformationId { get; set; }

        /// <summary>
        /// This nested DTO is written as a sub-message under tag 20, so its own contract must also
        /// stay compatible for this one to decode.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto TemplateIdentifier { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string TemplateName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string TemplateType { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public AccountLookupDto Account { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string TemplateDescription { get; set; }
    }
}
