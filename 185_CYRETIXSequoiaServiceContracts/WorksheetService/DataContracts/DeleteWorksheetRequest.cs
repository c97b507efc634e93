/*
 * Request to delete the worksheet named by its reference string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class DeleteWorksheetRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public string WorksheetReference { get; set; }
	}
}
