/*
 * Previous document type lookup row identified by Type, with a DocumentName and separate IsUnion
 * and IsNational flags that may both be set or both be clear.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsPreviousDocumentTypeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string Type { get; set; }

        [DataMember, ProtoMember(30)]
        public string DocumentName { get; set; }

        [DataMember, ProtoMember(40)]
        public bool IsUnion { get; set; }

        [DataMember, ProtoMember(50)]
        public bool IsNational { get; set; }
    }
}
