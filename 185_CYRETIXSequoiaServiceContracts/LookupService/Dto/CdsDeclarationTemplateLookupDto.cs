/*
 * Summarises one saved declaration template for a lookup list: its type, name, owning account,
 * creator and description, plus a count of its items rather than the items themselves.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsDeclarationTemplateLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string TemplateType { get; set; }

        [DataMember, ProtoMember(30)]
        public string TemplateName { get; set; }

        [DataMember, ProtoMember(40)]
        public string AccountName { get; set; }

        [DataMember, ProtoMember(50)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// NumberOfItems is a plain int with no range check here; it holds whatever value the
        /// sender filled in.
        /// </summary>
        [DataMember, ProtoMember(60)]
        public int NumberOfItems { get; set; }

        [DataMember, ProtoMember(70)]
        public string Description { get; set; }
    }
}
