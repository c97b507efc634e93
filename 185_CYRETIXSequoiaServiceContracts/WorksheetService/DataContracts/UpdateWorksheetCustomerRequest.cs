/*
 * Moves the worksheet named by an entity identifier to a new customer, given as an account lookup
 * DTO, under protobuf tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class UpdateWorksheetCustomerRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto WorksheetIdentifier { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public AccountLookupDto NewCustomer { get; set; }
	}
}
