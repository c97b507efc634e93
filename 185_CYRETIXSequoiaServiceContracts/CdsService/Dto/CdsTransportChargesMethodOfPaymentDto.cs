/*
 * Pairs a transport-charges payment method code with its description and a Guid key, for
 * DataContract and protobuf-net transfer.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsTransportChargesMethodOfPaymentDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsTransportChargesMethodOfPaymentId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string Code { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string Description { get; set; }
	}
}
