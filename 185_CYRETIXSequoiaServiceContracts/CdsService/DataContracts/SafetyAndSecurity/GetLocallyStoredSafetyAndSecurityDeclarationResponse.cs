/*
 * Summary of a locally stored safety and security declaration: its Guid, local and movement
 * reference numbers, trader reference, consignor and consignee names, and latest status.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetLocallyStoredSafetyAndSecurityDeclarationResponse
	{
		[ProtoMember(5)]
		[DataMember]
		public Guid Id { get; set; }

		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public string MovementReferenceNumber { get; set; }

		[ProtoMember(30)]
		[DataMember]
		public string TraderReference { get; set; }

		[ProtoMember(40)]
		[DataMember]
		public string ConsignorName { get; set; }

		[ProtoMember(50)]
		[DataMember]
		public string ConsigneeName { get; set; }

		/// <summary>
		/// Status code and status time are nullable, so either may be left unset in the reply.
		/// </summary>
		[ProtoMember(60)]
		[DataMember]
		public int? StatusCode { get; set; }

		[ProtoMember(70)]
		[DataMember]
		public DateTime? StatusDateTime { get; set; }
	}
}
