/*
 * Describes one package entry of an item: its kind as a lookup, an optional count and free-text
 * marks.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationPackageDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid PackageId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public PackageKindLookupDto Kind { get; set; }

        /// <summary>
        /// NumberOfPackages is int?, so null (not given) stays distinct from 0.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public int? NumberOfPackages { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Marks { get; set; }
    }
}
