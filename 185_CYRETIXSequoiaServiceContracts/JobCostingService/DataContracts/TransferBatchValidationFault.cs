/*
 * Fault detail carrying transfer batch validation messages as strings, with the list started empty
 * in the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class TransferBatchValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public TransferBatchValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}
}
