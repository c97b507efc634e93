/*
 * Asks for the translator names for one customer, identified by a Guid under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class GetTranslatorsByCustomerRequest
	{
		[ProtoMember(10)]
		public Guid CustomerIdentifier { get; set; }
	}
}
