/*
 * Empty reply for a customer update; it carries no fields.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class UpdateWorksheetCustomerResponse
	{
	}
}
