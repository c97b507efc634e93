/*
 * Saves worksheet row items against a declaration identified by DeclarationUcr and
 * DeclarationUcrPartNumber.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class SaveTransitionalDataRequest
	{
		/// <summary>
		/// This list is not initialised here, so it is null unless the sender sets it.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public List<WorksheetRowItemDto> WorksheetRowItems { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string DeclarationUcr { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string DeclarationUcrPartNumber { get; set; }
	}
}
