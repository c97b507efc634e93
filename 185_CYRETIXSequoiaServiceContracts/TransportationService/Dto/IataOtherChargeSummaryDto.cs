/*
 * Summary of one IATA other-charge code entry, made of a Guid key, a code and a description.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class IataOtherChargeSummaryDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid IataOtherChargeCodeMaintenanceId { get; set; }

		/// <summary>
		/// Code and Description are free strings and are not checked here.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public string Code { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Description { get; set; }
	}
}
