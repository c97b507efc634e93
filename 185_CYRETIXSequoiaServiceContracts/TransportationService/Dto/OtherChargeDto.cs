/*
 * Holds one other charge line, serialized in both WCF and protobuf-net formats. It has a
 * description, a code, an optional per-kilogram rate, an optional amount and a due indicator.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class OtherChargeDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid OtherChargeId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Description { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Iata { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public decimal? PerKilogram { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public decimal? Amount { get; set; }

		/// <summary>
		/// Due is a string here, not the char? used by IataOtherChargeCodeMaintenanceDto.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
		public string Due { get; set; }
	}
}
