/*
 * Fault detail with no members; its type alone signals the duplicate reference.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Runtime.Serialization;

	[DataContract]
	public class WorksheetReferenceAlreadyExistsFault
	{
	}
}
