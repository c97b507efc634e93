/*
 * Asks for worksheet summaries for one customer short code, together with the declaration movement
 * type.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Common.Domain.Enum;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetWorksheetSummariesForDeclarationRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public string CustomerShortCode { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public Movement DeclarationMovementType { get; set; }

	}
}
