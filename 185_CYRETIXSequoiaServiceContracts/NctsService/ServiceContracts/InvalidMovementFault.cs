/*
 * Fault contract carrying validation error messages as a serialized list, which the constructor
 * starts empty instead of null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts
{
	[DataContract] 
	public class InvalidMovementFault
	{
	    public InvalidMovementFault()
	    {
	        this.ValidationErrors = new List<string>();
	    }

		[DataMember]
		public List<string> ValidationErrors { get; set; }
	}
}
