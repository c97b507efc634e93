/*
 * Fault detail carrying a message and the worksheet reference that was not found.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;

	[DataContract]
	public class WorksheetNotFoundFault
	{
		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public string WorksheetReference { get; set; }
	}
}
