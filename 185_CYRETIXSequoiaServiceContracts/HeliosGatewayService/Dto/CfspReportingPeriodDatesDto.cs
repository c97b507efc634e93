/*
 * Start and end dates of a CFSP reporting period, for DataContract and protobuf-net; nothing here
 * checks that the start comes before the end.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CfspReportingPeriodDatesDto
	{
		[DataMember]
		[ProtoMember(10)]
		public DateTime StartDate { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DateTime EndDate { get; set; }
	}
}
