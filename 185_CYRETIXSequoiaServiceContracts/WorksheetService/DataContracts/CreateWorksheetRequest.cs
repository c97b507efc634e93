/*
 * Request to create a worksheet from the supplied header DTO, sent as data member and protobuf tag
 * 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class CreateWorksheetRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public WorksheetHeaderDto WorksheetHeader { get; set; }
	}
}
