/*
 * Reply telling whether the new worksheet was saved, along with any error messages.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class CreateWorksheetResponse
	{
		/// <summary>
		/// Errors starts as an empty list, so callers can add to or count it straight away.
		/// </summary>
		public CreateWorksheetResponse()
		{
			Errors = new List<string>();
		}

		[DataMember]
		[ProtoMember(10)]
		public bool Saved { get; set; }

		[DataMember]
		[ProtoMember(1000)]
		public List<string> Errors { get; set; }
	}
}
