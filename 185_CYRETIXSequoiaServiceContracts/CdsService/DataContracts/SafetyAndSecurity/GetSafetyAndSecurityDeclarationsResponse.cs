/*
 * Reply holding information on the safety and security declarations that match a query.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationsResponse
	{
		/// <summary>
		/// The list starts empty, so a query with no matches yields an empty list rather than null.
		/// </summary>
		public GetSafetyAndSecurityDeclarationsResponse()
		{
			this.SafetyAndSecurityDeclarations = new List<SafetyAndSecurityDeclarationInformationDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public List<SafetyAndSecurityDeclarationInformationDto> SafetyAndSecurityDeclarations { get; set; }
	}
}
