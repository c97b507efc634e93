/*
 * Reply listing summaries of safety and security declarations that are not linked to a job.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse
	{
		/// <summary>
		/// Declarations starts empty, so a reply with no unlinked declarations holds an empty list
		/// rather than null.
		/// </summary>
		public GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse()
		{
			this.Declarations = new List<UnassignedSafetyAndSecurityDeclarationSummaryDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public List<UnassignedSafetyAndSecurityDeclarationSummaryDto> Declarations { get; set; }
	}
}
