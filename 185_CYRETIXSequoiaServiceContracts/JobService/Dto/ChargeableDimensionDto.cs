/*
 * Carries one dimension line of a chargeable volume (piece count, length, width, height, gross
 * weight, package kind and marks) across the service boundary. It is readable by both the data
 * contract serializer and protobuf-net, and ChargeableVolumeDto holds a list of these.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    [DataContract, ProtoContract]
    public class ChargeableDimensionDto
    {
        /// <summary>
        /// The protobuf tags are the wire identity of each member, so changing a number here breaks
        /// reading of data written with the old one.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public int NumberOfPieces { get; set; }

        [DataMember, ProtoMember(30)]
        public decimal Length { get; set; }

        [DataMember, ProtoMember(40)]
        public decimal Width { get; set; }

        [DataMember, ProtoMember(50)]
        public decimal Height { get; set; }

        [DataMember, ProtoMember(60)]
        public decimal GrossWeight { get; set; }

        [DataMember, ProtoMember(70)]
        public PackageKindLookupDto PackageKind { get; set; }

        [DataMember, ProtoMember(80)]
        public string Marks { get; set; }
    }
}
