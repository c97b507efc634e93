/*
 * Holds a smaller set of the fields the template DTO also carries: the id, local and movement
 * reference numbers, and creation and modification times. It is serialisable by WCF and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using AutoMapper;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationSummaryDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid CdsDeclarationId { get; set; }
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Nullable, so a declaration that was never modified can carry null, whereas the
        /// non-nullable CreatedOn reads DateTime.MinValue when never set.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime? ModifiedOn { get; set; }
    }
}
