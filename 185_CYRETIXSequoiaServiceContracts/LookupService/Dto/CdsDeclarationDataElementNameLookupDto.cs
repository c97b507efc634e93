/*
 * Holds a tag and its element text together with a lookup id and an internal CDS declaration type
 * id, marked for both DataContract and protobuf-net serializers with field numbers 10 to 40.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationDataElementNameLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationDataElementNameLookupId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid InternalCdsDeclarationTypeId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Tag { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string ElementText { get; set; }
    }
}
