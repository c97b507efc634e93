/*
 * Reply carrying worksheet report data as a list of row DTOs.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class GetWorksheetReportDataResponse
	{
		/// <summary>
		/// The row list starts empty, so a reply with no rows holds an empty list rather than null.
		/// </summary>
		public GetWorksheetReportDataResponse()
		{
			WorksheetReportdataRows = new List<WorksheetReportDataDto>();
		}
		[DataMember]
		[ProtoMember(10)]
		public List<WorksheetReportDataDto> WorksheetReportdataRows { get; set; }
	}
}
