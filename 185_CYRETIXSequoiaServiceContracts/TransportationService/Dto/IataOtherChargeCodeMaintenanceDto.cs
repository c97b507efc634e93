/*
 * Holds a maintained other-charge code for WCF and protobuf-net transfer. It carries two
 * descriptions, house and master due indicators, default flags and audit fields.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class IataOtherChargeCodeMaintenanceDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid IataOtherChargeCodeMaintenanceId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Code { get; set; }

		/// <summary>
		/// Tag 25 sits between the tags of Code and Description, and tags must stay fixed once data
		/// has been written with them.
		/// </summary>
		[DataMember]
		[ProtoMember(25)]
		public string IataOtherChargeCodeDescription { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Description { get; set; }

		/// <summary>
		/// MasterDue and HouseDue are nullable single characters, so "no value" stays distinct from
		/// any character.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public char? MasterDue { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public char? HouseDue { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public bool DefaultOnHouse { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public bool DefaultOnMaster { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public Guid CreatedBy { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public Guid? ModifiedBy { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public DateTime? ModifiedOn { get; set; }
	}
}
