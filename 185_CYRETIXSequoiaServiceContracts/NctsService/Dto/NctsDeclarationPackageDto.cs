/*
 * Holds one package line of a declaration item: a package kind lookup, an optional count and the
 * marks text, serializable by both data contract and protobuf-net. NumberOfPackages is nullable,
 * so null means no count was given rather than zero.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationPackageDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationPackageId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public PackageKindLookupDto PackageKind { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int? NumberOfPackages { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Marks { get; set; }
    }
}
