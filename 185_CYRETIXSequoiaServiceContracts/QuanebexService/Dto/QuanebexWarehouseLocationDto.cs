/*
 * Describes one warehouse location under a badge, with an active flag and audit fields, for
 * DataMember and protobuf-net serialization.
 */
using System;
using System.Runtime.Serialization;
using Omu.ValueInjecter;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
    [DataContract]
    [ProtoContract]
    public class QuanebexWarehouseLocationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid QuanebexWarehouseLocationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid BadgeId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Location { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Description { get; set; }

        /// <summary>
        /// IsActive is a plain bool, so an unset value travels as false.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public bool IsActive { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// ModifiedOn is non-nullable here, unlike in QuanebexInterShedRemovalDto, so a location
        /// that was never modified carries DateTime.MinValue unless the sender sets it.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string ModifiedBy { get; set; }
    }
}
