/*
 * Reply for a worksheet update that holds only error messages.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class UpdateWorksheetResponse
	{
		/// <summary>
		/// Errors starts as an empty list, so a reply with no errors holds an empty list.
		/// </summary>
		public UpdateWorksheetResponse()
		{
			Errors = new List<string>();
		}

		[DataMember]
		[ProtoMember(1000)]
		public List<string> Errors { get; set; }
	}
}
