/*
 * Pairs one inventory-linked export ErrorCode with two separate texts, QuasalixDescription and
 * DescriptiveText, under a Guid id and protobuf tags 10 to 40.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class InventoryLinkedExportQuasalixErrorCodeLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ErrorCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string QuasalixDescription { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DescriptiveText { get; set; }
    }
}
