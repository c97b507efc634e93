/*
 * Carries one inter-shed removal record, tying an inventory id to a shed id, for both WCF
 * data-contract and protobuf-net serialization. Protobuf tags, not declaration order, identify the
 * fields on the wire.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{

    [DataContract]
    [ProtoContract]
    public class QuanebexInterShedRemovalDto
    {
        [ProtoMember(5)]
        [DataMember]
        public Guid QuanebexInterShedRemovalId { get; set; }

        [ProtoMember(10)]
        [DataMember]
        public Guid QuanebexInventoryId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public Guid ShedId { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public DateTime CreatedOn { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Nullable, unlike the Created pair, so a record that was never modified can send no value
        /// here.
        /// </summary>
        [ProtoMember(50)]
        [DataMember]
        public DateTime? ModifiedOn { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public Guid? ModifiedBy { get; set; }
    }
}
