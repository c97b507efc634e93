/*
 * One page of safety and security find results, with the total record count, a last-page flag and
 * the token for requesting the following page.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityFindPageResponse
	{
		/// <summary>
		/// FindResults starts empty, so an empty page still enumerates without a null check.
		/// </summary>
		public GetSafetyAndSecurityFindPageResponse()
		{
			this.FindResults = new List<SafetyAndSecurityDeclarationFindResultDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public IList<SafetyAndSecurityDeclarationFindResultDto> FindResults { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public int TotalNumberOfRecords { get; set; }
		[ProtoMember(30)]
		[DataMember]
		public bool IsLastPage { get; set; }
		/// <summary>
		/// This value goes back as the request's NextPageToken to ask for the following page.
		/// </summary>
		[ProtoMember(40)]
		[DataMember]
		public Guid? NextPageToken { get; set; }
	}
}
