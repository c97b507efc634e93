/*
 * Request for the errors recorded against a safety and security declaration, selected by local
 * reference number and message Guid.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationErrorRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public Guid MessageId { get; set; }
	}
}
