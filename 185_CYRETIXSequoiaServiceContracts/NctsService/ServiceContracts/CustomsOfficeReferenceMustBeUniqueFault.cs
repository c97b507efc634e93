/*
 * Member-less data contract whose type alone tells the caller the fault.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts
{
	[DataContract] 
	public class CustomsOfficeReferenceMustBeUniqueFault
	{
		
	}
}
