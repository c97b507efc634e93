/*
 * Reply to an amend call, identifying the amended safety and security declaration and reporting
 * who created and last modified it, and when.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class AmendSafetyAndSecurityDeclarationResultResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public EntityIdentifierDto SafetyAndSecurityDeclarationEntityIdentifier { get; set; }
		[ProtoMember(30)]
		[DataMember]
		public string CreatedBy { get; set; }
		/// <summary>
		/// Nullable timestamps let the reply leave a time unset instead of carrying DateTime's
		/// default value.
		/// </summary>
		[ProtoMember(40)]
		[DataMember]
		public DateTime? CreatedOn { get; set; }
		[ProtoMember(50)]
		[DataMember]
		public string ModifiedBy { get; set; }
		[ProtoMember(60)]
		[DataMember]
		public DateTime? ModifiedOn { get; set; }
	}
}
