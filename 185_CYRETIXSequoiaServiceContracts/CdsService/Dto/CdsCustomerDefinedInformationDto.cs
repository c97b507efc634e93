/*
 * Carries one customer-defined code and value pair, serializable by both DataContractSerializer
 * and protobuf-net, with each DataMember order matching its ProtoMember tag.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsCustomerDefinedInformationDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsCustomerDefinedInformationId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string Code { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string Value { get; set; }

		/// <summary>
		/// A sort position for this entry among its siblings; it does not affect serialization
		/// order, which comes from the attribute numbers.
		/// </summary>
		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public int Order { get; set; }
	}
}
