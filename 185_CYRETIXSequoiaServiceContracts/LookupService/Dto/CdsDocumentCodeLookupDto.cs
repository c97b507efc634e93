/*
 * Document code lookup entry with code text, additional details, import and export flags, and a
 * StaticText string, each bound to a fixed protobuf tag.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsDocumentCodeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        [DataMember, ProtoMember(40)]
        public string AdditionalDetails { get; set; }

        /// <summary>
        /// IsImport and IsExport are separate flags, so a code may apply to both directions or to
        /// neither.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public bool IsImport { get; set; }

        [DataMember, ProtoMember(60)]
        public bool IsExport { get; set; }

        [DataMember, ProtoMember(70)]
        public string StaticText { get; set; }
    }
}
