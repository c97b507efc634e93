/*
 * Describes one address belonging to an account, with its lines, contact details and flags for the
 * roles the address plays, in a form that both data contract and protobuf serializers can carry.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    [DataContract]
	[ProtoContract]
    public class AccountAddressDto
    {
        /// <summary>
        /// Protobuf tags run from 10 to 260 in steps of ten, and each must stay fixed once payloads
        /// exist, since the tag, not the name, identifies a field on the wire; a new member takes
        /// an unused tag.
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public Guid AccountAddressId { get; set; }

        /// <summary>
        /// Left unset, both Guid fields hold Guid.Empty rather than null, since Guid is a value
        /// type.
        /// </summary>
        [DataMember]
		[ProtoMember(20)]
        public Guid AccountId { get; set; }

        /// <summary>
        /// The string members stay null until set, and this class checks no format or length.
        /// </summary>
        [DataMember]
		[ProtoMember(30)]
        public string CountryCode { get; set; }

        [DataMember]
		[ProtoMember(40)]
        public string Street1 { get; set; }

        [DataMember]
		[ProtoMember(50)]
        public string Street2 { get; set; }

        [DataMember]
		[ProtoMember(60)]
        public string Street3 { get; set; }

        [DataMember]
		[ProtoMember(70)]
        public string City { get; set; }

        [DataMember]
		[ProtoMember(80)]
        public string State { get; set; }

        [DataMember]
		[ProtoMember(90)]
        public string PostCode { get; set; }

        [DataMember]
		[ProtoMember(100)]
        public string Telephone { get; set; }

        [DataMember]
		[ProtoMember(110)]
        public string Fax { get; set; }

        [DataMember]
		[ProtoMember(120)]
        public string Description { get; set; }

        /// <summary>
        /// Nothing in this class links the flags below to one another, so an address can carry any
        /// combination of them, or none.
        /// </summary>
        [DataMember]
		[ProtoMember(130)]
        public bool IsPrimaryAddress { get; set; }

        [DataMember]
		[ProtoMember(140)]
        public bool IsAirWaybill { get; set; }

        [DataMember]
		[ProtoMember(150)]
        public bool IsInvoice { get; set; }

        [DataMember]
		[ProtoMember(160)]
        public bool IsWarehouse { get; set; }

        [DataMember]
		[ProtoMember(170)]
        public bool IsConsignee { get; set; }

        [DataMember]
		[ProtoMember(180)]
        public bool IsShipper { get; set; }

        [DataMember]
		[ProtoMember(190)]
        public bool IsCollection { get; set; }

        [DataMember]
		[ProtoMember(200)]
        public bool IsDelivery { get; set; }

        [DataMember]
		[ProtoMember(210)]
        public bool IsCustomer { get; set; }

        [DataMember]
		[ProtoMember(220)]
        public bool IsAirlineMessaging { get; set; }

        [DataMember]
		[ProtoMember(230)]
        public bool IsOceanDocumentation { get; set; }

        [DataMember]
		[ProtoMember(240)]
        public string TraderIdentifier { get; set; }

        [DataMember]
		[ProtoMember(250)]
        public string ContactName { get; set; }

        [DataMember]
		[ProtoMember(260)]
        public string Email { get; set; }
    }
}
