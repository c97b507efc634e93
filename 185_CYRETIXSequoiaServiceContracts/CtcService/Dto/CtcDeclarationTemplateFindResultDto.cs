/*
 * Carries one row of a declaration template search result. Each property is serialized both by
 * DataContractSerializer, under its property name, and by protobuf-net, under its numeric tag.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcDeclarationTemplateFindResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// This is a non-nullable DateTime, so an unset value holds DateTime.MinValue rather than
        /// being empty.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string CreatedBy { get; set; }
    }
}
