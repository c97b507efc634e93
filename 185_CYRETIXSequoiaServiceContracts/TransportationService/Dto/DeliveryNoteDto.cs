/*
 * Carries a delivery note between service and client. Every property is tagged for both the WCF
 * data-contract serializer and protobuf-net, so either wire format can be used. Related parties
 * and places travel as nested contracts (EntityIdentifierDto, DriverDetailDto, AccountDto,
 * UnLocationLookupDto). The deliver-to and collect-from addresses are flattened into plain string
 * fields. The class holds no logic; values are only set and read.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	/// <summary>
	/// Both attributes are needed: DataContract drives DataContractSerializer and ProtoContract
	/// drives protobuf-net. A property reaches a given format only if it also carries the matching
	/// member attribute.
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class DeliveryNoteDto
	{
		/// <summary>
		/// ProtoMember numbers are wire tags, not positions. Changing or reusing an existing tag
		/// breaks reading of data written with the old number.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid DeliveryNoteId { get; set; }

		/// <summary>
		/// Parent uses tag 15, between the tags 10 and 20 used by its neighbours, so the numbers
		/// leave room for new members. This tag must stay 15 for compatibility.
		/// </summary>
		[DataMember]
		[ProtoMember(15)]
		public EntityIdentifierDto Parent { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DriverDetailDto DriverDetail { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public AccountDto Consignor { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public AccountDto Consignee { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public Guid? SiteId { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string Reference { get; set; }

		/// <summary>
		/// Date and time are held separately. The date is a nullable DateTime that protobuf-net
		/// leaves out when null, while DeliveryTime is free text with no format enforced here.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public DateTime? DeliveryDate { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string DeliveryTime { get; set; }

		[DataMember]
		[ProtoMember(85)]
		public string OurReference { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string CustomerReference { get; set; }

		/// <summary>
		/// These driver and vehicle strings sit alongside the nested DriverDetail, and nothing in
		/// this class keeps the two in step.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public string TransportCompany { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string VehicleRegistration { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string DriverName { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public string DriverIdentity { get; set; }

		[DataMember]
		[ProtoMember(140)]
		public bool SuppressConsigneeDetails { get; set; }

		[DataMember]
		[ProtoMember(150)]
		public bool SuppressShipperDetails { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public bool PrintDriverPhotograph { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public string GoodsDescription { get; set; }

		[DataMember]
		[ProtoMember(180)]
		public string PackagesAndMarks { get; set; }

		[DataMember]
		[ProtoMember(190)]
		public int? NumberOfPackages { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public double? GrossWeight { get; set; }

		[DataMember]
		[ProtoMember(210)]
		public string OtherInformation { get; set; }

		[DataMember]
		[ProtoMember(220)]
		public UnLocationLookupDto Origin { get; set; }

		[DataMember]
		[ProtoMember(230)]
		public UnLocationLookupDto Destination { get; set; }

		[DataMember]
		[ProtoMember(240)]
		public string Master { get; set; }

		[DataMember]
		[ProtoMember(250)]
		public string House { get; set; }

		[DataMember]
		[ProtoMember(260)]
		public string Split { get; set; }

		[DataMember]
		[ProtoMember(270)]
		public string TransportDetails { get; set; }

		/// <summary>
		/// Deliver-to and collect-from addresses are flat strings rather than nested address
		/// objects, so each address line is a separate tagged member.
		/// </summary>
		[DataMember]
		[ProtoMember(280)]
		public string DeliverToName { get; set; }

		[DataMember]
		[ProtoMember(290)]
		public string DeliverToStreet1 { get; set; }

		[DataMember]
		[ProtoMember(300)]
		public string DeliverToStreet2 { get; set; }

		[DataMember]
		[ProtoMember(310)]
		public string DeliverToStreet3 { get; set; }

		[DataMember]
		[ProtoMember(320)]
		public string DeliverToCity { get; set; }

		[DataMember]
		[ProtoMember(330)]
		public string DeliverToState { get; set; }

		[DataMember]
		[ProtoMember(340)]
		public string DeliverToPostCode { get; set; }

		[DataMember]
		[ProtoMember(350)]
		public string DeliverToCountryCode { get; set; }

		[DataMember]
		[ProtoMember(360)]
		public string DeliverToCountryName { get; set; }

		[DataMember]
		[ProtoMember(370)]
		public string CollectFromName { get; set; }

		[DataMember]
		[ProtoMember(380)]
		public string CollectFromStreet1 { get; set; }

		[DataMember]
		[ProtoMember(390)]
		public string CollectFromStreet2 { get; set; }

		[DataMember]
		[ProtoMember(400)]
		public string CollectFromStreet3 { get; set; }

		[DataMember]
		[ProtoMember(410)]
		public string CollectFromCity { get; set; }

		[DataMember]
		[ProtoMember(420)]
		public string CollectFromState { get; set; }

		[DataMember]
		[ProtoMember(430)]
		public string CollectFromPostCode { get; set; }

		[DataMember]
		[ProtoMember(440)]
		public string CollectFromCountryCode { get; set; }

		[DataMember]
		[ProtoMember(450)]
		public string CollectFromCountryName { get; set; }

		/// <summary>
		/// CreatedOn and CreatedBy are not nullable, so an unset value arrives as DateTime.MinValue
		/// or Guid.Empty rather than null. The Modified and Printed fields are nullable instead.
		/// </summary>
		[DataMember]
		[ProtoMember(460)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(470)]
		public Guid CreatedBy { get; set; }

		[DataMember]
		[ProtoMember(480)]
		public DateTime? ModifiedOn { get; set; }

		[DataMember]
		[ProtoMember(490)]
		public Guid? ModifiedBy { get; set; }

		[DataMember]
		[ProtoMember(500)]
		public DateTime? PrintedOn { get; set; }
	}
}
