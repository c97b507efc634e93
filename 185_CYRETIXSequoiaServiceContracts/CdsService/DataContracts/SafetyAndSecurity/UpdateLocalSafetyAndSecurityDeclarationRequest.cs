/*
 * Request to update a locally stored safety and security declaration, found by local reference
 * number, with a movement reference number and status; the status code and time are nullable.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class UpdateLocalSafetyAndSecurityDeclarationRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public string MovementReferenceNumber { get; set; }

		[ProtoMember(30)]
		[DataMember]
		public int? StatusCode { get; set; }

		[ProtoMember(40)]
		[DataMember]
		public DateTime? StatusDateTime { get; set; }
	}
}
