/*
 * Reply reporting whether the delete took place, plus error messages.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class DeleteWorksheetResponse
	{
		/// <summary>
		/// Errors starts as an empty list, so a reply with no failures still has a list to read.
		/// </summary>
		public DeleteWorksheetResponse()
		{
			Errors = new List<string>();
		}

		[DataMember]
		[ProtoMember(10)]
		public bool Deleted { get; set; }

		[DataMember]
		[ProtoMember(1000)]
		public List<string> Errors { get; set; }
	}
}
