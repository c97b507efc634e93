/*
 * DTO that carries a Dep header between services, serializable by DataContract (by member name)
 * and by protobuf-net (by numeric tag). Lookup values travel as nested lookup DTOs.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.Dto
{
    /// <summary>
    /// This DTO represents the header information of a Dep.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DepHeaderDto
    {
        /// <summary>
        /// ProtoMember numbers are the wire tags, so they must stay unique and unchanged for
        /// existing payloads to read back. Renaming a property changes its DataContract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid DepHeaderId { get; set; }

        /// <summary>
        /// Nullable, so a header can exist without a declaration id; protobuf-net writes nothing
        /// for a null value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DepStateLookupDto DepState { get; set; }

        /// <summary>
        /// Tag 35 sits between 30 and 40; a new member can take any unused number.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public BadgeLookupDto Badge { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CustomsStatusLookupDto CustomsStatus { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? ArrivalDateTime { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public DateTime? CustomsStatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(95)]
        public string MovementReference { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public Guid ModifiedBy { get; set; }
    }
}
