/*
 * Fault detail carrying messages about costs that could not be allocated, as a list that the
 * constructor starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class UnableToAllocateCostFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public UnableToAllocateCostFault()
		{
			ValidationErrors = new List<string>();
		}
	}
}
