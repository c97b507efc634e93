/*
 * Asks for the list of worksheet summaries for one customer short code.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class GetWorksheetSummaryListRequest
	{
	
		[ProtoMember(10)]
		public string CustomerShortCode { get; set; }
	}
}
