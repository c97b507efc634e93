/*
 * Carries one item of a movement guarantee as a data contract for WCF and protobuf-net. It holds
 * weight, declaration reference, commodity, value, potential duty amounts and a list of warning
 * texts. Parent points to the owning entity through an EntityIdentifierDto rather than a nested
 * object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class MovementGuaranteeItemDto {

        [DataMember]
        [ProtoMember(10)]
        public System.Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Reference { get; set; }


        [DataMember]
        [ProtoMember(40)]
        public Nullable<decimal> NetWeight { get; set; }


        [DataMember]
        [ProtoMember(50)]
        public string DeclarationUcr { get; set; }
        

        [DataMember]
        [ProtoMember(55)]
        public string DeclarationUcrPartNumber { get; set; }


        [DataMember]
        [ProtoMember(60)]
        public string CommodityCode { get; set; }


        [DataMember]
        [ProtoMember(70)]
        public string Description { get; set; }


        /// <summary>
        /// Value is a plain decimal, so an item always has one, zero when unset, unlike the
        /// nullable amounts around it.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public decimal Value { get; set; }


        [DataMember]
        [ProtoMember(90)]
        public Nullable<decimal> AdditionalDutyPercentage { get; set; }


        [DataMember]
        [ProtoMember(100)]
        public Nullable<decimal> PotentialDuty { get; set; }


        [DataMember]
        [ProtoMember(110)]
        public Nullable<decimal> PotentialVat { get; set; }


        [DataMember]
        [ProtoMember(120)]
        public Nullable<decimal> PotentialOther { get; set; }

        /// <summary>
        /// Tags 124 and 126 fill gaps between 120 and 130. Any later field must pick an unused
        /// number.
        /// </summary>
        [DataMember]
        [ProtoMember(124)]
        public string ModifiedByUser { get; set; }

        [DataMember]
        [ProtoMember(126)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public IList<string> Warnings { get; set; }

        /// <summary>
        /// The constructor gives Warnings an empty list, so callers can add to it without a null
        /// check. DataContractSerializer does not run constructors, so after WCF deserialization
        /// the list comes only from the payload.
        /// </summary>
        public MovementGuaranteeItemDto()
        {
            Warnings = new List<string>();
        }
	

	}
}
