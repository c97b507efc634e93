/*
 * Special handling codes for an air waybill, held in nine fixed string slots with tags 20 to 100
 * rather than in a list. Unused slots are null. Slot order is whatever the sender chose, and
 * nothing checks for repeated codes.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class SpecialHandlingDto
	{
		/// <summary>
		/// This Guid is not nullable, so an unset key arrives as Guid.Empty.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid AirWaybillSpecialHandlingId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string SpecialHandlingCode1 { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string SpecialHandlingCode2 { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string SpecialHandlingCode3 { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string SpecialHandlingCode4 { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string SpecialHandlingCode5 { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string SpecialHandlingCode6 { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string SpecialHandlingCode7 { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string SpecialHandlingCode8 { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string SpecialHandlingCode9 { get; set; }
	}
}
