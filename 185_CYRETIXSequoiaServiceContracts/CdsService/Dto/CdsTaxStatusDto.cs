/*
 * Carries a tax status as a code with its description and a Guid key, serialized with matching
 * DataContract and protobuf numbers.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsTaxStatusDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsTaxStatusId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string TaxStatusCode { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string TaxStatusDescription { get; set; }
	}
}
