/*
 * Reply listing safety and security declaration errors; with no constructor, the list is null
 * until it is set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Error.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationErrorResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public IList<SafetyAndSecurityDeclarationErrorDto> Errors { get; set; }
	}
}
