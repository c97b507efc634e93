/*
 * Reply listing worksheet summaries under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class GetWorksheetSummaryListResponse
	{
		/// <summary>
		/// The list starts empty, so a reply that is never filled gives an empty list, not null.
		/// </summary>
		public GetWorksheetSummaryListResponse()
		{
			WorksheetSummary = new List<WorksheetSummaryDto>();
		}

		[ProtoMember(10)]
		public List<WorksheetSummaryDto> WorksheetSummary { get; set; }
	}
}
