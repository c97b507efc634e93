/*
 * Carries one movement guarantee, with its nested transit guarantee, status lookup and movement
 * plus audit fields, as a data contract for WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class MovementGuaranteeDto {

        [DataMember]
        [ProtoMember(10)]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Nested DTOs are serialized as sub-objects, so the whole graph below this object travels
        /// with it, and any of them may arrive null.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public TransitGuaranteeDto TransitGuarantee { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public MovementGuaranteeStatusLookupDto MovementGuaranteeStatus { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public NctsMovementDto NctsMovement { get; set; }


        [DataMember]
        [ProtoMember(60)]
        public System.Guid CreatedBy { get; set; }


        [DataMember]
        [ProtoMember(70)]
        public System.DateTime CreatedOn { get; set; }


        /// <summary>
        /// The modified fields are nullable, so a record that was never modified can be told apart.
        /// CreatedBy and CreatedOn are plain values that default to Guid.Empty and
        /// DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public Nullable<System.Guid> ModifiedBy { get; set; }


        [DataMember]
        [ProtoMember(90)]
        public Nullable<System.DateTime> ModifiedOn { get; set; }


        [DataMember]
        [ProtoMember(100)]
        public string Reference { get; set; }


        [DataMember]
        [ProtoMember(110)]
        public bool AddGuaranteeToNctsDeclaration { get; set; }


	

	}
}
