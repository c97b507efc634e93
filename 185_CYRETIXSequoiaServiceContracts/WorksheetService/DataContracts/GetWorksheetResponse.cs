/*
 * Reply holding the requested worksheet header and any error messages.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class GetWorksheetResponse
	{
		/// <summary>
		/// Errors starts as an empty list; the header stays null until it is set.
		/// </summary>
		public GetWorksheetResponse()
		{
			Errors = new List<string>();
		}

		[DataMember]
		[ProtoMember(10)]
		public WorksheetHeaderDto WorksheetHeader { get; set; }

		[DataMember]
		[ProtoMember(1000)]
		public List<string> Errors { get; set; }
	}
}
